// Example: a host of RALLARIO.Winform.Controls's status lamps (InputControl, DoorAjarControl, DoorForcedControl,
// BeepControlControl), which no program of the suite shows. A small window holds the four lamps; a line
// "<lamp> <status>" typed on standard input (lamp: input, ajar, forced, beep; status: offline, off, on)
// sets that lamp's Status, and each OnSoundRequest is printed. A colour setting file given on the command
// line (IOColorSetting and AlarmColorSetting properties as XmlLoadSave writes them, in one element) is
// loaded into both settings and applied to the lamps.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using RALLARIO.Winform.Controls;

namespace StatusLamps
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			IOColorSetting ioColors = new IOColorSetting();
			AlarmColorSetting alarmColors = new AlarmColorSetting();
			if (args.Length > 0)
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(args[0]);
				ioColors.LoadFromXml(doc.DocumentElement);
				alarmColors.LoadFromXml(doc.DocumentElement);
			}

			InputControl input = new InputControl();
			DoorAjarControl ajar = new DoorAjarControl();
			DoorForcedControl forced = new DoorForcedControl();
			BeepControlControl beep = new BeepControlControl();
			input.ColorSetting = ioColors;
			ajar.ColorSetting = alarmColors;
			forced.ColorSetting = alarmColors;
			beep.ColorSetting = ioColors;
			SoundRequestEventHandler print = (sender, sound) => Console.WriteLine("{0}: sound {1}", ((Control)sender).Name, sound);
			input.OnSoundRequest += print;
			ajar.OnSoundRequest += print;
			forced.OnSoundRequest += print;
			beep.OnSoundRequest += print;

			string[] names = { "input", "ajar", "forced", "beep" };
			Control[] lamps = { input, ajar, forced, beep };
			Action<IOStatuses>[] setStatus = { s => input.Status = s, s => ajar.Status = s, s => forced.Status = s, s => beep.Status = s };
			Form form = new Form();
			form.Text = "Status lamps";
			form.ClientSize = new Size(160, 8 + 32 * lamps.Length);
			for (int i = 0; i < lamps.Length; i++)
			{
				lamps[i].Name = names[i];
				lamps[i].Location = new Point(8, 8 + 32 * i);
				Label label = new Label();
				label.Text = names[i];
				label.Location = new Point(40, 12 + 32 * i);
				form.Controls.Add(lamps[i]);
				form.Controls.Add(label);
				// A colour setting shows at the next Status; Offline is the lamps' status already,
				// so this asks for no sound.
				setStatus[i](IOStatuses.Offline);
			}

			form.Load += (sender, e) => new Thread(() =>
			{
				string line;
				while ((line = Console.ReadLine()) != null)
				{
					string[] parts = line.Trim().Split(' ');
					int lamp = parts.Length == 2 ? Array.IndexOf(names, parts[0]) : -1;
					IOStatuses status;
					if (lamp < 0 || !Enum.TryParse(parts[1], true, out status))
						Console.WriteLine("<lamp> <status>: lamp input, ajar, forced or beep; status offline, off or on");
					else
						form.BeginInvoke(setStatus[lamp], status);
				}
			}) { IsBackground = true }.Start();
			Application.Run(form);
		}
	}
}
