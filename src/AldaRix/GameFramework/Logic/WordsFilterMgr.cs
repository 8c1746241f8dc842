using System;

#if UNITY_IOS
#endif

namespace AldaRix.GameFramework.Logic
{
	public class ExecWordsFilterEventArgs : EventArgs
	{
		public int ret{ get; set; } //0：接口调用正常 1：传入参数长度出错 2：敏感词汇库出错
		public int is_lost{ get; set; } //丢失违规词汇文本
		public int is_dirty{ get; set; } //文本中是否有脏词
		public string msg{ get; set; } //替换违规词汇后的文本
	}

	public class WordsFilterMgr
	{	
		public static void ExecWordsFilter(string content, CheckWordsResultEventHandler func)
		{
			if (null != func)
			{
				int is_dirty = Global.IncludeReplaceFilterFileds(content) ? 1 : 0;
				string msg = content;
				if (is_dirty > 0)
				{
					msg = Global.ReplaceFilterFileds(content);
				}
				ExecWordsFilterEventArgs args = new ExecWordsFilterEventArgs();
				args.ret = 0;
				args.is_lost = 0;
				args.is_dirty = is_dirty;
				args.msg = msg;
				func(content,args);
			}
		}
	}
}
