// Example: the host's part of the desk-reader plug-in (RALLARIO.LocalReader.Base ILocalReader, implemented by REM181USBConnector
// REM181USBSerialConnector and USBREM02SerialConnector), whose program is not in the suite. It
// creates the reader named on its command line on the given port and shows its SettingControl and, where
// ProxFilterAllowed, a ProxFilterControl on its Filter; opens it; prints each card read between the
// prefix and suffix characters of the host's settings (RALLARIO.LocalReader.Base IDMicroreaderServer2ApplicationSetting, a file
// as XmlLoadSave writes it) and each message; hands a given .tfcfg file to the REM181 reader's
// ConsumeTFCFG and keeps it as the settings' LastTFCFGFileName; closes the reader and saves the settings
// when the window closes.
using System;
using System.Windows.Forms;
using System.Xml;
using GARMENIX.SDK;
using RALLARIO.LocalReader.Base;
using REM181USBConnector;

namespace DeskReaderHost
{
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length < 2 || (args[0] != "rem181" && args[0] != "usbrem02"))
			{
				Console.Error.WriteLine("usage: DeskReaderHost.exe rem181|usbrem02 <port> [<settings.xml>] [<file.tfcfg>]");
				return 1;
			}
			string settingsFile = null;
			string tfcfgFile = null;
			for (int i = 2; i < args.Length; i++)
			{
				if (args[i].EndsWith(".tfcfg", StringComparison.OrdinalIgnoreCase))
					tfcfgFile = args[i];
				else
					settingsFile = args[i];
			}
			IDMicroreaderServer2ApplicationSetting settings = new IDMicroreaderServer2ApplicationSetting();
			XmlDocument doc = new XmlDocument();
			if (settingsFile != null)
			{
				doc.Load(settingsFile);
				settings.LoadFromXml(doc.DocumentElement);
			}

			ILocalReader reader;
			if (args[0] == "rem181")
				reader = new REM181USBSerialConnector(args[1], new ProxFilter(), REM181USBSerialConnector.BeepTypes.Standard);
			else
				reader = new USBREM02SerialConnector.USBREM02SerialConnector(args[1], new ProxFilter());
			reader.OnMessage += (sender, message) => Console.WriteLine("message: " + message);
			reader.OnCard += (sender, e) =>
			{
				string prefix = settings.AppendCharacrersEnabled ? new string(settings.PrefixChars.ToArray()) : string.Empty;
				string suffix = settings.AppendCharacrersEnabled ? new string(settings.SuffixChars.ToArray()) : string.Empty;
				Console.WriteLine("card: {0}{1}{2} ({3})", prefix, e.CardString, suffix, e.CardType);
			};

			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.FlowDirection = FlowDirection.TopDown;
			panel.AutoSize = true;
			panel.Controls.Add(reader.SettingControl);
			if (reader.ProxFilterAllowed)
				panel.Controls.Add(new ProxFilterControl(reader.Filter));
			Form form = new Form();
			form.Text = reader.Text;
			form.ClientSize = panel.PreferredSize;
			form.Controls.Add(panel);

			reader.Open();
			if (tfcfgFile != null)
			{
				TFCFG tfcfg = new TFCFG();
				tfcfg.LoadFromFile(tfcfgFile);
				((REM181USBSerialConnector)reader).ConsumeTFCFG(tfcfg);
				settings.LastTFCFGFileName = tfcfgFile;
			}
			Application.Run(form);
			reader.Close();

			if (settingsFile != null)
			{
				doc = new XmlDocument();
				doc.AppendChild(settings.SaveToXml(doc));
				doc.Save(settingsFile);
			}
			return 0;
		}
	}
}
