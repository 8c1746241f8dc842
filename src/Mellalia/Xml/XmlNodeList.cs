/*
 * Abstract enumerable node list, with an ArrayList-backed subclass. The base indexer returns null
 * for every index.
 */
using System.Collections;

namespace Mellalia.Xml {
	public abstract class XmlNodeList : IEnumerable {
		public virtual XmlNode this[int i] {
			get { return null; }
		}

		public abstract int Count {
			get;
		}

		public abstract IEnumerator GetEnumerator();
	}

	public class XmlNodeArrayList : XmlNodeList {
		private ArrayList _rgNodes;

		public XmlNodeArrayList(ArrayList list) {
			// The list is stored by reference, so later changes to it show through Count, the
			// indexer and enumeration.
			_rgNodes = list;
		}

		public override int Count {
			get { return _rgNodes.Count ; }
		}
		public override XmlNode this[int i] {
			// An index outside 0 to Count-1 yields null instead of an exception.
			get { if ( i < 0 || i >= _rgNodes.Count) return null; else return (XmlNode) _rgNodes[i]; }
		}
		public override IEnumerator GetEnumerator()  {
			return _rgNodes.GetEnumerator();
		}
	}
}
