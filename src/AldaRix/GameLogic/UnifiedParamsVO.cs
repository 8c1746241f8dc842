/*
 * Holds one row of a parameter table whose Para1 value changes type with the row's ParaType.
 * CopyFrom keeps the XML element and parses Para1 at once. OnSwitchLangue drops the parsed value,
 * so the next Para1 read parses the kept element again and picks up the new language for text
 * types. Callers receive Para1 as object and must cast it to the type that ParaType names.
 */
using Mellalia.Xml;
using AldaRix.GameFramework;


namespace AldaRix.GameLogic
{
    public class UnifiedParamsVO : TableVO
    {
        /// <summary>
        /// Kept so that RefreshPara1 can parse Para1 again after a language switch.
        /// </summary>
        public XElement _xml;

        public string Tips1_key;
        public string Tips1
        {
            get { 
                return MultiLangModule.GetLangConfig(this.Tips1_key); 
            }
        }
        public string Tips2_key;
        public string Tips2
        {
            get { 
                return MultiLangModule.GetLangConfig(this.Tips2_key); 
            }
        }

        public string Name_key;
        public string Name
        {
            get { 
                return MultiLangModule.GetLangConfig(this.Name_key); 
            }
        }

        public string Para1_key;
        public object _Para1;
        public object Para1
        {
            get
            {
                if (_Para1 == null)
                {
                    RefreshPara1();
                }
                return _Para1;
            }
            
        }

        public string ParaType;

        public override void CopyFrom(XElement xml)
        {
            _xml = xml;
            this.ID = xml.GetAttributeInt("ID", -1);

            this.Tips1_key = xml.GetAttributeStr("Tips1");
            this.Tips2_key = xml.GetAttributeStr("Tips2");
            this.Name_key = xml.GetAttributeStr("Name");

            this.ParaType = xml.GetAttributeStr("ParaType");
            //根据类型 赋值
            RefreshPara1();
        }

        public void RefreshPara1()
        {
            // int and float default to -1 when the attribute is missing, and the array types split
            // on ','. "string" and any unlisted or missing ParaType treat Para1 as a language key,
            // while "stringArr" splits the raw text without translating it.
            switch (this.ParaType)
            {
                case "int":
                    this._Para1 = this._xml.GetAttributeInt("Para1", -1);
                    break;
                case "string":
                    this.Para1_key = this._xml.GetAttributeStr("Para1");
                    this._Para1 = MultiLangModule.GetLangConfig(this.Para1_key); // 通过多语言
                    break;
                case "float":
                    this._Para1 = this._xml.GetAttributeFloat("Para1", -1);
                    break;
                case "intArr":
                    this._Para1 = this._xml.GetAttributeIntArray("Para1", ',');
                    break;
                case "stringArr":
                    this.Para1_key = this._xml.GetAttributeStr("Para1");
                    this._Para1 = XElement.String2StringArray(this.Para1_key, ',');
                    break;
                case "floatArr":
                    this._Para1 = this._xml.GetAttributeFloatArray("Para1", ',');
                    break;
                default:
                    this.Para1_key = this._xml.GetAttributeStr("Para1");
                    this._Para1 = MultiLangModule.GetLangConfig(this.Para1_key); // 通过多语言
                    break;
            }
        }

        public override void OnSwitchLangue()
        {
            // Clearing the value forces the Para1 getter to call RefreshPara1 on its next access.
            _Para1 = null;
        }
    }
}
