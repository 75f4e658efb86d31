/*
 * Checks library behaviour the programs depend on, with each test building its objects directly
 * and asserting on the result. The tests cover XML save and load of a card filter, form sections
 * kept in the configuration store, the status lamp's colours and sound requests, and splitting SQL
 * scripts from plain and zipped files into batches. They also cover a firmware file's round trip
 * and its refusal when altered, and cutting card numbers and naming card types. The tests share no
 * state, and each one that touches the disk uses a path made unique with a GUID.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using JalvoNix.ELDARA;
using RALLARIO.Datatabase;
using RALLARIO.FirmwareTools;
using RALLARIO.LocalReader.Base;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Controls;
using Xunit;

namespace JalvoNix.Tests
{
    /// <summary>
    /// The shared parts' rules the programs rest on (RALLARIO.Winform.Controls, RenvaRex.Dialogs,
    /// RALLARIO.Datatabase, RALLARIO.FirmwareTools, RALLARIO.LocalReader.Base, RALLARIO.SystemUtils,
    /// RALLARIO.Winform.Dialogs, RALLARIO.Winform).
    /// </summary>
    public class FrameworkTests
    {
        [Fact]
        public void XmlLoadSaveRoundTripKeepsTheMarkedProperties()
        {
            // Non-default arguments give the loaded filter something to differ on if a property
            // were not carried through the XML.
            var filter = new ProxFilter(2, 30, true, false, true, false, true);
            var doc = new XmlDocument();
            // The element SaveToXml returns becomes the document's root, which is what LoadFromXml
            // is handed and what the name assertion checks.
            doc.AppendChild(filter.SaveToXml(doc));

            var loaded = new ProxFilter();
            loaded.LoadFromXml(doc.DocumentElement);

            Assert.Equal("ProxFilter", doc.DocumentElement.Name);
            // Equal ConfigurationInfo on both filters is what stands for every saved property
            // having come back.
            Assert.Equal(filter.ConfigurationInfo, loaded.ConfigurationInfo);
        }

        [Fact]
        public void ConfigurationXmlKeepsAFormSectionAcrossSaveAndLoad()
        {
            string name = "FrameworkTestsForm";
            // A unique folder value per run, so the assertion below cannot pass on a value an
            // earlier run left in the stored section.
            string folder = "/tmp/export-" + Guid.NewGuid().ToString("N");
            // A manual start position makes Windows Forms keep the given Bounds, and the reopened
            // form must get exactly this rectangle back.
            var form = new Form { Name = name, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(10, 20, 300, 200) };
            // AppendConfiguration puts the form's own settings, its bounds among them, into the
            // collection, and the custom key joins it so that one SetSection stores both under the
            // form's name.
            NameValueCollection conf = ConfigurationXml.AppendConfiguration(new NameValueCollection(), form);
            ConfigurationXml.SetValue(conf, "_lastFolder", folder);
            ConfigurationXml.SetSection(form, name, conf);

            var reopened = new Form { Name = name };
            // A new form that shares only the Name, so everything asserted below must come from
            // the stored section.
            ConfigurationXml.LoadConfiguration(reopened);

            Assert.Equal(new Rectangle(10, 20, 300, 200), reopened.Bounds);
            Assert.Equal(folder, ConfigurationXml.GetValue(ConfigurationXml.GetSection(reopened, name), "_lastFolder", string.Empty));
            // A section that was never written comes back as an empty collection.
            Assert.Empty(ConfigurationXml.GetSection(reopened, name + "-never-set"));
        }

        [Fact]
        public void StatusLampTakesItsSettingsColourForEachStatusAndAsksForASoundOnlyOnAChange()
        {
            var lamp = new InputControl();
            // Colours are six hex digits with or without a leading '#'; for example "102030" gives
            // red 0x10, green 0x20 and blue 0x30, as the Off assertion checks.
            lamp.ColorSetting = new IOColorSetting { OffBackground = "102030", OnBackground = "#405060", OfflineBackground = "708090" };
            int requests = 0;
            // Counts the sound requests the lamp raises.
            lamp.OnSoundRequest += (sender, sound) => requests++;

            lamp.Status = IOStatuses.On;
            // ToArgb is compared because Color equality also compares names, and a named colour
            // would fail against an equal ARGB one.
            Assert.Equal(Color.FromArgb(0x40, 0x50, 0x60).ToArgb(), lamp.BackColor.ToArgb());
            lamp.Status = IOStatuses.Off;
            Assert.Equal(Color.FromArgb(0x10, 0x20, 0x30).ToArgb(), lamp.BackColor.ToArgb());
            // Setting Off again is no change, so it asks for no sound; the three requests counted
            // are On, Off and Offline.
            lamp.Status = IOStatuses.Off;
            lamp.Status = IOStatuses.Offline;
            Assert.Equal(Color.FromArgb(0x70, 0x80, 0x90).ToArgb(), lamp.BackColor.ToArgb());
            Assert.Equal(3, requests);
        }

        [Fact]
        public void ScriptLoaderSplitsPlainAndZippedScriptsIntoBatches()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Two statements separated by a line holding only "go", with CRLF line ends; the
            // loader cuts at that line and drops it.
            string script = "create table a (x int)\r\ngo\r\ninsert into a values (1)";
            File.WriteAllText(Path.Combine(dir, "s.sql"), script, Encoding.UTF8);
            // The .zs file is a zip holding the same script in one entry; disposing the stream
            // finishes the archive before it is read.
            using (var zip = new ZipOutputStream(File.Create(Path.Combine(dir, "s.zs"))))
            {
                zip.PutNextEntry(new ZipEntry("s.sql"));
                byte[] bytes = Encoding.UTF8.GetBytes(script);
                zip.Write(bytes, 0, bytes.Length);
            }

            string[] plain = ScriptLoader.LoadScript(Path.Combine(dir, "s.sql"));
            // Batches are trimmed first because the line breaks around the "go" line can remain at
            // their ends.
            Assert.Equal(new[] { "create table a (x int)", "insert into a values (1)" }, plain.Select(batch => batch.Trim()));
            Assert.Equal(plain, ScriptLoader.LoadScript(Path.Combine(dir, "s.zs")));
            // s.txt was never written, yet the result is NotSupportedException and not a
            // missing-file error, so the extension is refused before any file access.
            Assert.Throws<NotSupportedException>(() => ScriptLoader.LoadScript(Path.Combine(dir, "s.txt")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void FirmwareFileLoadsBackAndIsRefusedWhenCorrupted()
        {
            SerialNumber serialNumber;
            // The text "78563412" comes back below as Value 0x12345678, so the parsed bytes 78 56
            // 34 12 are kept in reverse order as 12 34 56 78.
            Assert.True(SerialNumber.TryParse("78563412", out serialNumber));
            var file = new TFFWFile
            {
                HardwareType = (DeviceInfo.HardwareTypes)Enum.GetValues(typeof(DeviceInfo.HardwareTypes)).GetValue(0),
                SerialNumber = serialNumber,
                FirmwareData = new byte[] { 1, 2, 3, 4, 5 },
                PlusCard = 0x1234,
            };
            file.AddConfigurationCommand("reset", new byte[] { 9, 8, 7, 6, 5, 4, 3, 2 });
            // Reading Doc writes the fields into XML, and assigning Doc on a new instance parses
            // them back; together these form the round trip.
            XmlDocument doc = file.Doc;

            var loaded = new TFFWFile { Doc = doc };
            Assert.Equal(0x12345678u, loaded.SerialNumber.Value);
            Assert.Equal(file.FirmwareData, loaded.FirmwareData);
            Assert.Equal(0x1234ul, loaded.PlusCard);
            Assert.Single(loaded.ConfigurationCommands);

            // One firmware byte is changed from 5 to 6 in the base64 "data" element while the rest
            // of the document stays as written.
            doc.DocumentElement["data"].InnerText = Convert.ToBase64String(new byte[] { 1, 2, 3, 4, 6 });
            // The refusal is a plain Exception with a fixed message, so both its exact type and
            // its text are checked.
            Exception ex = Assert.Throws<Exception>(() => new TFFWFile().Doc = doc);
            Assert.Equal("File corrupted.", ex.Message);
        }

        [Fact]
        public void ProxFilterCutsCardNumbersAndMifareCardsAreNamedAsTheDeskReadersExpect()
        {
            // Bits 1..24 of 0x2468ACF are 0x234567; with bytes reversed 0x674523.
            Assert.Equal(0x674523ul, new ProxFilter(1, 24, true, true, false, false, true).Convert(0x2468ACF));
            // With the last argument false the number passes through whole, so that flag alone
            // switches the cut and the byte reversal on.
            Assert.Equal(0x2468ACFul, new ProxFilter(1, 24, true, true, false, false, false).Convert(0x2468ACF));

            // The card type is chosen from the two bytes: 0x04 with 0x08 gives the 1K type, 0x02
            // with 0x18 the 4K type, and an unrecognised pair such as 0x04 with 0x00 falls to the
            // unknown type.
            Assert.Equal(CardTypes.MifareClassic1K, CardEventArgs.GetMifareIdentification(0x04, 0x08));
            Assert.Equal(CardTypes.MifareStandard4K, CardEventArgs.GetMifareIdentification(0x02, 0x18));
            Assert.Equal(CardTypes.MIFARE_Unknown, CardEventArgs.GetMifareIdentification(0x04, 0x00));
        }
    }
}
