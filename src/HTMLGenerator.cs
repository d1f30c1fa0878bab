namespace XChainTestTool {
	static class HTMLGenerator {
		/// <summary>
		/// Text is inserted verbatim without escaping; null yields an empty body.
		/// </summary>
		public static string WrapString(string text) {
			string outputStr = "<html><body>";
			outputStr += text;
			outputStr += "</body></html>";
			return outputStr;

		} //end wrapString
	}
	//end class
} //end namespace
