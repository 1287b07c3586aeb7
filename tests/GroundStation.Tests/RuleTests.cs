// The rules the jobs rest on, related cases grouped, through the real form.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using Xunit;

namespace GroundStation.Tests
{
    public class RuleTests : FormTest
    {
        [Fact]
        public void BadChecksumAndBrokenHeaderAreDroppedThenTheNextFrameIsTaken()
        {
            Connect();
            var badSum = Gps(1, 1, 1000, 11);
            // Byte 19 is where the checksum goes, as the header frame below shows, so bumping it
            // breaks only the sum and leaves the header valid.
            badSum[19]++;
            var badHeader = Gps(2, 2, 1000, 22);
            badHeader[1] = (byte)'X';
            // The checksum is recomputed after the header byte is spoiled, so this frame is
            // refused for its header alone and not for its sum.
            badHeader[19] = FcSum(badHeader);
            // Only the first fix taken centres the map, and each fix adds one trail marker.
            Fc(badSum, badHeader, Gps(37.5, 127.0, 1150, 33));
            // Waiting for the third frame's 33 means both earlier frames have been read, and the
            // map asserts then show that neither of them produced a fix.
            Until(() => Text("labelSWA") == "33", "the good frame");
            Ui.Do(() =>
            {
                Assert.Equal(new PointLatLng(37.5, 127.0), Map.Position);
                Assert.Single(C<GMapOverlay>("polygons").Markers);
            });
        }

        [Fact]
        public void BatteryColourBands()
        {
            Connect();
            // Each value sits on one side of a band edge and is shown as hundredths with two
            // decimals, so 1101 reads "11.01" in green, 1100 already "11.00" in orange, 1001
            // "10.01" still orange and 1000 "10.00" already red.
            ushort[] volts = { 1101, 1100, 1001, 1000 };
            string[] texts = { "11.01", "11.00", "10.01", "10.00" };
            Color[] colours = { Color.Green, Color.Orange, Color.Orange, Color.Red };
            for (int i = 0; i < 4; i++)
            {
                Fc(Gps(37.5, 127.0, volts[i]));
                // Text and back colour are awaited together, since the label could show the new
                // voltage before its colour changes.
                Until(() => Text("labelBattery") == texts[i] && Back("labelBattery") == colours[i], texts[i] + " V in " + colours[i].Name);
            }
        }

        [Fact]
        public void GainSendFramesCarryIdFloatsAndChecksum()
        {
            Connect();
            for (byte id = 1; id < 6; id++)
            {
                // The middle value changes with the id, from 1.5 to 5.5, so a frame built from
                // another loop's boxes would not match.
                string[] values = { "-12.75", id + ".5", "0.001" };
                for (int k = 0; k < 3; k++)
                {
                    Set("textBoxGain" + Loops[id] + "PID"[k], values[k]);
                }
                Click("btnSendGain" + Loops[id]);
                AssertGainFrame(Gs(), id, -12.75f, id + 0.5f, 0.001f);
            }
        }

        [Fact]
        public void ANonNumberGainBlocksTheSend()
        {
            Connect();
            for (int id = 1; id < 6; id++)
            {
                for (int k = 0; k < 3; k++)
                {
                    // k == id % 3 moves the malformed "1.2.3" around: id 1 puts it in I, 2 in D, 3
                    // in P, 4 in I, 5 in D, so every field position is tried.
                    Set("textBoxGain" + Loops[id] + "PID"[k], k == id % 3 ? "1.2.3" : "1");
                }
                Click("btnSendGain" + Loops[id]);
            }
            Assert.Equal(Enumerable.Repeat("보내려는 게인에 문제가 있습니다.", 5), Ui.Boxes());
            NothingSent();
        }

        [Fact]
        public void HexSendTrimsSpacesAndWarnsOnABadToken()
        {
            Connect();
            Check("radioButtonTxHEX");
            // Leading, trailing and doubled spaces must all be ignored when the text is split into
            // byte tokens.
            Set("textBoxSerialHexSend", "  0A   1f FF  ");
            Click("btnSendData");
            Assert.Equal(new byte[] { 0x0A, 0x1F, 0xFF }, Gs(3));
            // After sending, the box is rewritten with single spaces and no ends, and the case of
            // each token is kept.
            Assert.Equal("0A 1f FF", Text("textBoxSerialHexSend"));

            // "100" is above ff and gives the range message, and the empty text that follows gives
            // the general message.
            Set("textBoxSerialHexSend", "0A 100");
            Click("btnSendData");
            Set("textBoxSerialHexSend", "");
            Click("btnSendData");
            Assert.Equal(new[] { "보낼 데이터가 0부터 ff 사이여야 함!", "보내려는 메시지에 문제가 있습니다." }, Ui.Boxes());
            NothingSent();
        }

        [Fact]
        public void KeyFilters()
        {
            Check("radioButtonTxHEX");
            // Hex digits of either case and spaces pass, while g, '-' and Z are dropped, so "0aF
            // g-9 Z" becomes "0aF 9 ".
            Assert.Equal("0aF 9 ", Type("textBoxSerialHexSend", "0aF g-9 Z"));
            Assert.True(Key("textBoxSerialHexSend", '\b'));
            Assert.True(Key("textBoxGainYawRateP", '\b'));
        }

        [Fact]
        public void RollPitchCouplingOnAndOff()
        {
            // Six suffixes, InnerP through OuterD, naming every inner and outer gain box.
            var pairs = new[] { "Inner", "Outer" }.SelectMany(l => "PID".Select(k => l + k)).ToArray();
            // With coupling off, filling the roll boxes must leave the pitch boxes empty.
            Check("checkBoxRPCoupling", false);
            foreach (var p in pairs)
            {
                Set("textBoxGainPitch" + p, "");
                Set("textBoxGainRoll" + p, "1");
            }
            Assert.All(pairs, p => Assert.Equal("", Text("textBoxGainPitch" + p)));

            Check("checkBoxRPCoupling");
            // With coupling on, each edit is copied both ways, checked field by field.
            foreach (var p in pairs)
            {
                Set("textBoxGainRoll" + p, "2");
                Assert.Equal("2", Text("textBoxGainPitch" + p));
                Set("textBoxGainPitch" + p, "3");
                Assert.Equal("3", Text("textBoxGainRoll" + p));
            }
        }

        [Fact]
        public void MapTypeNeedsTheLicenceWhenLicenseTxtIsThere()
        {
            // License.txt is written beside the test binaries and deleted in finally so that later
            // tests run without it.
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "License.txt");
            File.WriteAllText(file, "Preamble\nLicense: test terms");
            try
            {
                Ui.Boxes();
                Ui.Answers.Enqueue(DialogResult.No);
                PickMapType();
                // Only the licence line is shown, not the preamble, and answering No leaves
                // GoogleMap on both the map and the combo box.
                Assert.Equal(new[] { "License: test terms" }, Ui.Boxes());
                Ui.Do(() =>
                {
                    Assert.Same(GMapProviders.GoogleMap, Map.MapProvider);
                    Assert.Same(GMapProviders.GoogleMap, C<ComboBox>("comboBoxMapType").SelectedItem);
                });

                Ui.Answers.Enqueue(DialogResult.Yes);
                var other = PickMapType();
                // Accepting still shows the licence once, then switches provider and records the
                // acceptance in the form title.
                Assert.Single(Ui.Boxes());
                Assert.Same(other, Ui.Get(() => Map.MapProvider));
                Assert.Contains(" - license accepted by ", Ui.Get(() => Form.Text));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
