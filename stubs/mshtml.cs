// Stand-in for MSHTML, Internet Explorer's HTML document object model (no Internet Explorer
// here): the members frmMain reads, over a page parsed by HtmlAgilityPack. No script runs and
// frame documents are not loaded.
namespace mshtml
{
	using System;
	using System.Collections;
	using System.Text;
	using HtmlAgilityPack;

	public interface IHTMLDocument2
	{
		IHTMLElementCollection all { get; }
		string url { get; }
		/// <summary>
		/// MSHTML's title can also be set, and setting it changes the page's title; this interface
		/// only reads it.
		/// </summary>
		string title { get; }
		string cookie { get; }
		FramesCollection frames { get; }
		HTMLLocation location { get; }
	}

	public interface IHTMLElement
	{
		string tagName { get; }
		string innerHTML { get; }
		string outerHTML { get; }
		IHTMLStyle style { get; }
		int sourceIndex { get; }
		object children { get; }
		object getAttribute(string strAttributeName, int lFlags);
	}

	public interface IHTMLElementCollection
	{
		int length { get; }
		object item(object name, object index);
	}

	public interface IHTMLStyle
	{
		string borderColor { get; set; }
		string borderStyle { get; set; }
		string borderWidth { get; set; }
	}

	public class FramesCollection
	{
		public int length;
	}

	/// <summary>
	/// MSHTML's location object also has pathname, port, search, hash and more, and it navigates
	/// when href is set; here it holds only three fields copied from the URL.
	/// </summary>
	public class HTMLLocation
	{
		public string host;
		public string href;
		public string protocol;
	}

	public class HTMLDocument : IHTMLDocument2
	{
		private HtmlDocument objDocument = new HtmlDocument();
		// Every element and comment in source order, and the same objects by their parsed node.
		private ArrayList arrAll = new ArrayList();
		private Hashtable htbElements = new Hashtable();
		private string strURL;
		private string strCookie;
		internal string source;

		public HTMLDocument(string strURL, string strSource, string strCookie)
		{
			this.strURL = strURL;
			this.strCookie = strCookie;
			source = strSource;
			objDocument.LoadHtml(strSource);

			foreach(HtmlNode objNode in objDocument.DocumentNode.Descendants())
			{
				if(objNode.NodeType == HtmlNodeType.Element || objNode.NodeType == HtmlNodeType.Comment)
				{
					HTMLElement objElement = new HTMLElement(objNode, arrAll.Count, htbElements);
					arrAll.Add(objElement);
					htbElements[objNode] = objElement;
				}
			}
		}

		public IHTMLElementCollection all
		{
			get { return new HTMLElementCollection(arrAll); }
		}

		public string url
		{
			get { return strURL; }
		}

		public string title
		{
			get
			{
				HtmlNode objTitle = objDocument.DocumentNode.SelectSingleNode("//title");
				return objTitle == null ? "" : HtmlEntity.DeEntitize(objTitle.InnerText);
			}
		}

		public string cookie
		{
			get { return strCookie; }
		}

		public FramesCollection frames
		{
			get
			{
				FramesCollection objFrames = new FramesCollection();
				foreach(IHTMLElement objElement in arrAll)
				{
					if(objElement.tagName == "FRAME" || objElement.tagName == "IFRAME")
					{
						objFrames.length++;
					}
				}
				return objFrames;
			}
		}

		public HTMLLocation location
		{
			get
			{
				Uri objURI = new Uri(strURL);
				HTMLLocation objLocation = new HTMLLocation();
				objLocation.host = objURI.Authority;
				objLocation.href = strURL;
				objLocation.protocol = objURI.Scheme + ":";
				return objLocation;
			}
		}

		// The page's readable text, one line per text node, for the control's view.
		internal string text
		{
			get
			{
				StringBuilder sbText = new StringBuilder();
				foreach(HtmlNode objNode in objDocument.DocumentNode.Descendants())
				{
					string strParent = objNode.ParentNode.Name;
					if(objNode.NodeType == HtmlNodeType.Text && strParent != "script" && strParent != "style" && strParent != "title" && objNode.InnerText.Trim() != "")
					{
						sbText.Append(HtmlEntity.DeEntitize(objNode.InnerText.Trim()) + Environment.NewLine);
					}
				}
				return sbText.ToString();
			}
		}
	}

	internal class HTMLElementCollection : IHTMLElementCollection
	{
		private ArrayList arrItems;

		public HTMLElementCollection(ArrayList arrItems)
		{
			this.arrItems = arrItems;
		}

		public int length
		{
			get { return arrItems.Count; }
		}

		/// <summary>
		/// Only name is used and it must convert to a number: index is ignored, a non-numeric
		/// string throws FormatException, and a number out of range gives null. MSHTML's item also
		/// finds elements by id or name, and it returns a collection when several share one.
		/// </summary>
		public object item(object name, object index)
		{
			int intIndex = Convert.ToInt32(name);
			return (intIndex >= 0 && intIndex < arrItems.Count) ? arrItems[intIndex] : null;
		}
	}

	// An element is its own style object: the border properties live in its style attribute.
	internal class HTMLElement : IHTMLElement, IHTMLStyle
	{
		private HtmlNode objNode;
		private int intSourceIndex;
		private Hashtable htbElements;

		public HTMLElement(HtmlNode objNode, int intSourceIndex, Hashtable htbElements)
		{
			this.objNode = objNode;
			this.intSourceIndex = intSourceIndex;
			this.htbElements = htbElements;
		}

		public string tagName
		{
			get { return objNode.NodeType == HtmlNodeType.Comment ? "!" : objNode.Name.ToUpper(); }
		}

		public string innerHTML
		{
			get { return objNode.InnerHtml; }
		}

		public string outerHTML
		{
			get { return objNode.OuterHtml; }
		}

		public IHTMLStyle style
		{
			get { return this; }
		}

		public int sourceIndex
		{
			get { return intSourceIndex; }
		}

		public object children
		{
			get
			{
				ArrayList arrChildren = new ArrayList();
				foreach(HtmlNode objChild in objNode.ChildNodes)
				{
					if(htbElements.ContainsKey(objChild))
					{
						arrChildren.Add(htbElements[objChild]);
					}
				}
				return new HTMLElementCollection(arrChildren);
			}
		}

		public object getAttribute(string strAttributeName, int lFlags)
		{
			HtmlAttribute objAttribute = objNode.Attributes[strAttributeName];
			return objAttribute == null ? null : HtmlEntity.DeEntitize(objAttribute.Value);
		}

		public string borderColor
		{
			get { return GetStyle("border-color"); }
			set { SetStyle("border-color", value); }
		}

		public string borderStyle
		{
			get { return GetStyle("border-style"); }
			set { SetStyle("border-style", value); }
		}

		public string borderWidth
		{
			get { return GetStyle("border-width"); }
			set { SetStyle("border-width", value); }
		}

		private string GetStyle(string strName)
		{
			string strValue = "";
			CutStyle(strName, ref strValue);
			return strValue;
		}

		// An empty value removes the property, and an empty style removes the attribute.
		private void SetStyle(string strName, string strValue)
		{
			string strOld = "";
			string strStyle = CutStyle(strName, ref strOld);
			if(strValue != null && strValue != "")
			{
				strStyle = strStyle + strName + ": " + strValue + "; ";
			}

			if(strStyle == "")
			{
				objNode.Attributes.Remove("style");
			}
			else
			{
				objNode.SetAttributeValue("style", strStyle.Trim());
			}
		}

		// Returns the style attribute without strName's declaration, whose value goes to strValue.
		private string CutStyle(string strName, ref string strValue)
		{
			string strRest = "";
			foreach(string strPart in objNode.GetAttributeValue("style", "").Split(';'))
			{
				int intPos = strPart.IndexOf(':');
				if(intPos < 1)
				{
					continue;
				}

				if(strPart.Substring(0, intPos).Trim().ToLower() == strName)
				{
					strValue = strPart.Substring(intPos + 1).Trim();
				}
				else
				{
					strRest = strRest + strPart.Trim() + "; ";
				}
			}
			return strRest;
		}
	}
}
