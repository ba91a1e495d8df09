/*
 * Serializable set of seven string settings. The parameterless constructor keeps the field
 * defaults, and the other constructor sets all seven.
 */
namespace Utility.Provisioning
{

	[System.Serializable()]
	public class NamProfile {

		public string MCC = "000";
		
		public string MNC = "00";

		public string Name = "my name";

		public string Baner = "my baner";

		/// <summary>
		/// The defaults for SID and NID each hold two comma-separated numbers in one string.
		/// </summary>
		public string SID = "11111,22222";

		public string NID = "65535,65535";

		public string PRL = "prl file name";

		public NamProfile() {
		}

		public NamProfile(string mcc, string mnc, string name, string baner, string sid, string nid, string prl)
		{
			this.MCC = mcc;
			this.MNC = mnc;
			this.Name = name;
			this.Baner = baner;
			this.SID = sid;
			this.NID = nid;
			this.PRL = prl;
		}

	}
}
