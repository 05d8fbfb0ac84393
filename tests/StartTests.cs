/*
 * Constructs the main form JaldaNo with no arguments and with the five- and six-argument forms,
 * reading its private controls through Ui. The tests check the chip list, the language texts, the
 * preselected channels, the combined-channel groups, and what switching the chip model enables.
 * Forms are disposed after each block, but static state such as JaldaNo.bARMSerieIC persists
 * across tests.
 */
using System.Drawing;
using System.Windows.Forms;
using SELMEDOR;
using Xunit;

namespace tests
{
    // 启动（Program 的四种参数形式）与选择芯片型号
    public class StartTests
    {
        /// <summary>
        /// Runs once before any form is built, so the resource files are in place and update checks
        /// go to the loopback address.
        /// </summary>
        static StartTests() { Ui.Prepare(); }

        [Fact]
        public void StartWithoutArgumentsFillsChipListAndConfiguredLanguage()
        {
            using (var f = new JaldaNo())
            {
                // Without arguments, the model list holds both chips with the first selected, and
                // language index 3 shows English captions.
                var ic = Ui.Get<ComboBox>(f, "par_cmb_IC");
                Assert.Equal(new object[] { "TK51-16", "TKM0-32" }, new System.Collections.ArrayList(ic.Items).ToArray());
                Assert.Equal(0, ic.SelectedIndex);
                Assert.Equal(3, PublicClass.iLG);
                Assert.Equal("Lock channels", Ui.Get<Button>(f, "par_btn_LockChannel").Text);
                Assert.Equal("IC model", Ui.Get<Label>(f, "par_lab_IC").Text);
            }
        }

        [Fact]
        public void FiveAndSixArgumentFormsSelectModelChannelsAndGroup()
        {
            // The arguments are the model, a header path, an index for par_cmb_0, the channel
            // list, a further string and a channel group. Ui.Show lets the load handlers apply
            // them before the asserts.
            using (var f = new JaldaNo("TKM0-32", "/tmp/S_TouchKeyCFG.h", "1", "2,5:1,20", "Lowpower", "1,4"))
            {
                Ui.Show(f);
                Assert.Equal("TKM0-32", Ui.Get<ComboBox>(f, "par_cmb_IC").Text);
                Assert.Equal(1, Ui.Get<ComboBox>(f, "par_cmb_0").SelectedIndex);
                var chs = Ui.Get<CheckBox[]>(f, "CHS");
                // Channels 2, 5 and 20 from "2,5:1,20" are checked, and channel 3 is not.
                Assert.True(chs[2].Checked && chs[5].Checked && chs[20].Checked);
                Assert.False(chs[3].Checked);
                Assert.Equal(Color.LawnGreen, chs[5].BackColor);
                // Group "1,4" becomes one combined-channel entry holding two channels.
                Assert.Equal("1,4", f.listCombineChans[0].channels);
                Assert.Equal(2, f.listCombineChans[0].lstCombineChanns.Count);
            }
            // The five-argument form has no group argument, so listCombineChans stays empty, while
            // channel 3 from "3" is checked.
            using (var f = new JaldaNo("TK51-16", "/tmp/S_TouchKeyCFG.h", "0", "3", ""))
            {
                Ui.Show(f);
                Assert.Equal("TK51-16", Ui.Get<ComboBox>(f, "par_cmb_IC").Text);
                Assert.True(Ui.Get<CheckBox[]>(f, "CHS")[3].Checked);
                Assert.Empty(f.listCombineChans);
            }
        }

        [Fact]
        public void ChoosingAnotherModelChangesParametersAndChannels()
        {
            using (var f = new JaldaNo())
            {
                Ui.Show(f);
                var chs = Ui.Get<CheckBox[]>(f, "CHS");
                var labs = Ui.Get<Label[]>(f, "parLabs");
                // Under the first model, channel 20 is disabled and parameter label 10 is hidden.
                // Selecting index 1 enables both and sets the static ARM flag and parallel
                // support.
                Assert.False(chs[20].Enabled);
                Assert.False(labs[10].Visible);
                Ui.Get<ComboBox>(f, "par_cmb_IC").SelectedIndex = 1;
                Assert.True(chs[20].Enabled);
                Assert.True(labs[10].Visible);
                Assert.True(JaldaNo.bARMSerieIC);
                Assert.True(f.bSupportParallel);
            }
        }
    }
}
