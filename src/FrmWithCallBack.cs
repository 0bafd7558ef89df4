using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin.FormsShared
{
	public class FrmWithCallBack : Form
	{
		public AppSession Session { get; set; }

		/// <summary>
		/// loads the session from code.json beside the program, else starts a new one
		/// </summary>
		public FrmWithCallBack(string code, string name)
		{
			var path = FileName(code);
			Session = File.Exists(path)
				? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(path))
				: new AppSession(code, name, new AppSettings());
		}

		private static string FileName(string code) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, code + ".json");

		/// <summary>
		/// writes the session; a run that is no longer processing keeps no LastProcess
		/// </summary>
		public void SaveSession(bool isProcessing)
		{
			if (!isProcessing)
				Session.LastProcess = "";
			File.WriteAllText(FileName(Session.Code), JsonConvert.SerializeObject(Session, Formatting.Indented));
		}
	}
}
