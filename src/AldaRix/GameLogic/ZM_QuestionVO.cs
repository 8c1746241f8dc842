/*
 * Holds one quiz question row read from XML, with its type, text key, option key and right answer
 * key. CopyFrom fills it from the attributes, and the text getters pass the stored keys through
 * MultiLangModule to get the current language's text. The split option list is cached and dropped
 * by OnSwitchLangue, so it is rebuilt in the new language on the next read.
 */
using System;
using Mellalia.Xml;
using Server.Data;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// 题目
	/// </summary>
	[Serializable]
	public class ZM_QuestionVO:TableVO
	{
		/// <summary>
		/// 题目类型
		/// </summary>
		public int QuestionType;
		
		/// <summary>
		/// 题目描述
		/// </summary>
		public string QuestionDes;
		
		/// <summary>
		/// 答案选项
		/// </summary>
		public string AnswerOption;
		
		/// <summary>
		/// 正确答案
		/// </summary>
		public string RightAnswer;
		
		/// <summary>
		/// 正确答案索引
		/// </summary>
		public int RightAnswerIndex;
		
		public override void CopyFrom(XElement xml)
		{
			//题目ID
			ID = xml.GetAttributeInt("ID", -1);
			//题目类型
			QuestionType = xml.GetAttributeInt("QuestionType", -1);
			//题目描述
			QuestionDes = xml.GetAttributeStr("QuestionDes");
			//答案选项
			AnswerOption = xml.GetAttributeStr("AnswerOption");
			//正确答案
			RightAnswer = xml.GetAttributeStr("RightAnswer");
		}
		
		private string[] _AnswerOptions = null;
		/// <summary>
		/// 获取选项列表
		/// </summary>
		public string[] AnswerOptions
		{
			get
			{
				if (_AnswerOptions == null)
				{
					// The localized option text is split on '|', and the array is kept until the
					// language changes.
					_AnswerOptions = MultiLangModule.GetLangConfig(AnswerOption).Split('|');
				}
				return _AnswerOptions;
			}
		}
		
		public override void OnSwitchLangue()
		{
			// Clearing the cache makes the next AnswerOptions read use the newly selected
			// language.
			_AnswerOptions = null;
		}
		
		public string GetQuestionDes_Language()
		{
			// Looked up on each call and not cached, so it always follows the current language.
			return  MultiLangModule.GetLangConfig(QuestionDes);
		}
		
		public string GetRightAnswer_Language()
		{
			return  MultiLangModule.GetLangConfig(RightAnswer);
		}
	}
}
