namespace IEAnalysis
{
	using System.Collections;

	/// <summary>
	/// 한 번 만든 뒤 함께 쓰는 테이블. 처음 쓰일 때까지는 null입니다.
	/// </summary>
	public class Common
	{
		public static Hashtable htbToolbar = null;
		public static Hashtable htbTreeNode = null;
	}
}
