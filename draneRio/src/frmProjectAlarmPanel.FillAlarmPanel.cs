/*
 * Rebuilds the alarm panel's flow layout as a set of digital display cards, one or two per project
 * device, from state that frmMain holds in static fields: the connection flag, the device list and
 * the language setting. fillAlarmPanel first disposes the cards already in flowLayoutPanel, then
 * takes one of two nearly identical builds. When connected, each card shows its process and set
 * values scaled by the device's decimal point value, and its output LEDs are chosen by register
 * value. When not connected, cards show labels, register definitions and the default LED state,
 * with a larger name font. A device gets a second card only when it has a PV_1 register name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Modbus.Data;
using System.Collections;
using System.Data;
using System.Data.Sql;
using System.Collections.Generic;

namespace draneRio
{
    public partial class frmProjectAlarmPanel : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region formMethods
        /// <summary>
        /// Creates, adds and disposes WinForms controls, so it has to run on the thread that owns
        /// flowLayoutPanel.
        /// </summary>
        private void fillAlarmPanel()
        {
            // dipl1 shows a device's first channel (PV, SV, OutPutRegister1..3). dipl2 shows its
            // second channel (PV_1, SV_1, OutPut_1Register1..3). Both are reassigned for each
            // device in the loops below.
            DigitalDisplay.myDigitalDisplay dipl1;
            DigitalDisplay.myDigitalDisplay dipl2;

            // The old cards are disposed, with the name font each was given, before either build.
            foreach (DigitalDisplay.myDigitalDisplay _oldCard in flowLayoutPanel.Controls.OfType<DigitalDisplay.myDigitalDisplay>().ToList())
            {
                _oldCard.lblDeviceName.Font.Dispose();
                // Disposing a control also removes it from its parent's Controls collection, so
                // the loop walks a ToList() copy rather than the live collection it is shrinking.
                _oldCard.Dispose();
            }

            // The two branches differ in two ways. The name font is 12 points here and 24 in the
            // else branch. Only this branch writes register values and chooses LED images by
            // value. The disposal above runs before either branch.
            if (frmMain._isConnected == true)
            {
                // Clear removes whatever is still in the panel after the disposal loop, including
                // controls that are not cards, without disposing them.
                flowLayoutPanel.Controls.Clear();
                // Cards are added in device list order, and each device's dipl1 goes in before its
                // dipl2, so a second channel appears right after its first in the flow layout.
                foreach (projectDevice item in frmMain._listProjectDevices)
                {
                    // New cards are created for every device on every call. dipl2 is created even
                    // when the device has no second channel; it is then disposed, never added.
                    dipl1 = new DigitalDisplay.myDigitalDisplay();
                    dipl2 = new DigitalDisplay.myDigitalDisplay();

                    dipl1.dPointValue = item.desimalPointValue;
                    // dipl1 and dipl2 both take deviceLabel as Name. A lookup by key in
                    // flowLayoutPanel.Controls therefore returns dipl1, the card that was added
                    // first.
                    dipl1.Name = item.deviceLabel;
                    dipl1.digitalDisplayControlProcessValue.Name = item.deviceLabel;

                    // EHTC cards label the two displays as two process values. If the device also
                    // has a PV_1 register, the block below runs later and replaces these labels
                    // with PV1/SV1, so the second-channel labelling wins.
                    if (item.productGroup == "EHTC")
                    {
                        dipl1.lblPV.Text = "PV0:";
                        dipl1.lblSV.Text = "PV1:";
                    }

                    dipl1.lblDeviceName.Text = item.deviceLabel;
                    // Each card gets its own new Font. The disposal loop at the top of the method
                    // releases it on the next call.
                    dipl1.lblDeviceName.Font = new System.Drawing.Font("Times New Roman", 12, System.Drawing.FontStyle.Bold);
                    dipl1.BackColor = System.Drawing.Color.SlateGray;


                    // A non-null PV_1 register name marks a device with a second channel. Only
                    // then are dipl2's value scale, names, labels and colour filled in, and only
                    // then is dipl2 added to the panel at the end of the loop.
                    if (item.PV_1RegisterName != null)
                    {

                        dipl2.dPointValue = item.desimalPointValue;
                        dipl2.Name = item.deviceLabel;
                        dipl2.digitalDisplayControlProcessValue.Name = item.deviceLabel;

                        dipl2.lblPV.Text = "PV2:";
                        dipl2.lblSV.Text = "SV2:";

                        dipl1.lblPV.Text = "PV1:";
                        dipl1.lblSV.Text = "SV1:";

                        dipl2.lblDeviceName.Text = item.deviceLabel;
                        dipl2.lblDeviceName.Font = new System.Drawing.Font("Times New Roman", 12, System.Drawing.FontStyle.Bold);
                        dipl2.BackColor = System.Drawing.Color.SlateGray;

                    }

                    // This query is lazy. Each First() below re-scans _listProjectDevices and
                    // matches by reference, so it yields item's own tblDeviceRegister. A match
                    // exists because item comes from this same list.
                    IEnumerable<DataTable> tblDeviceReg = frmMain._listProjectDevices.Where(d => d == item).Select(d => d.tblDeviceRegister);
                    

                    // Six output blocks follow one pattern. When a register name is set, the block
                    // finds its row by RegisterName, stores the definition chosen by language on
                    // the card's matching pictureBoxNDefinition, and shows led_red_flu. When the
                    // name is null, the block clears the LED image. OutPutRegisterN fills dipl1
                    // and OutPut_1RegisterN fills dipl2.
                    if (item.OutPutRegister1Name != null)
                    {

                        // res.First() runs this query and stops at the first row whose
                        // RegisterName matches. If names are duplicated, the earliest row's
                        // definition is used.
                        var res = (from r in tblDeviceReg.First().AsEnumerable()
                                   where
                                   r.Field<string>("RegisterName") == item.OutPutRegister1Name
                                   select new
                                   {
                                       regType = r.Field<string>("RegisterType"),
                                       regDefinition = r.Field<string>("RegisterDefinition")
                                   });

                        // RegisterDefinition is expected to hold two texts joined by '_'. Piece 0
                        // is used for any language other than "eng", and piece 1 for "eng".
                        // First() throws InvalidOperationException if no row matches
                        // RegisterName. ElementAt(1) throws if the definition has no '_' and the
                        // language is "eng".
                        if (frmMain._languageSetting != "eng")
                            dipl1.pictureBox1Definition = res.First().regDefinition.Split('_').ElementAt(0);
                        else
                            dipl1.pictureBox1Definition = res.First().regDefinition.Split('_').ElementAt(1);
                        // In this branch the image is provisional: the value check for
                        // OutPutRegister1 further down replaces it.
                        dipl1.pictureBoxLed1Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        dipl1.pictureBoxLed1Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        // A null image leaves the LED blank for an output the device does not
                        // have.
                        dipl1.pictureBoxLed1Status.Image = null;
                        dipl1.pictureBoxLed1Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }



                    // This block fills dipl2 even for devices without a PV_1 register. In that
                    // case dipl2 is disposed at the end without being shown, but a missing row or
                    // a short definition still throws here.
                    if (item.OutPut_1Register1Name != null)
                    {

                        var res = (from r in tblDeviceReg.First().AsEnumerable()
                                   where
                                   r.Field<string>("RegisterName") == item.OutPut_1Register1Name
                                   select new
                                   {
                                       regType = r.Field<string>("RegisterType"),
                                       regDefinition = r.Field<string>("RegisterDefinition")
                                   });

                        // Split keeps every piece, and only the first two are used. For example, a
                        // definition "A_B_C" gives "A" for a non-"eng" language and "B" for "eng";
                        // "C" is never shown.
                        if (frmMain._languageSetting != "eng")
                            dipl2.pictureBox1Definition = res.First().regDefinition.Split('_').ElementAt(0);
                        else
                            dipl2.pictureBox1Definition = res.First().regDefinition.Split('_').ElementAt(1);

                        dipl2.pictureBoxLed1Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        dipl2.pictureBoxLed1Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        dipl2.pictureBoxLed1Status.Image = null;
                        dipl2.pictureBoxLed1Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }


                    // Second LED slot of dipl1, handled the same way as the first.
                    if (item.OutPutRegister2Name != null)
                    {

                        var res = (from r in tblDeviceReg.First().AsEnumerable()
                                   where
                                   r.Field<string>("RegisterName") == item.OutPutRegister2Name
                                   select new
                                   {
                                       regType = r.Field<string>("RegisterType"),
                                       regDefinition = r.Field<string>("RegisterDefinition")
                                   });

                        if (frmMain._languageSetting != "eng")
                            dipl1.pictureBox2Definition = res.First().regDefinition.Split('_').ElementAt(0);
                        else
                            dipl1.pictureBox2Definition = res.First().regDefinition.Split('_').ElementAt(1);

                        dipl1.pictureBoxLed2Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        dipl1.pictureBoxLed2Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {

                        dipl1.pictureBoxLed2Status.Image = null;
                        dipl1.pictureBoxLed2Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }


                    if (item.OutPut_1Register2Name != null)
                    {

                        var res = (from r in tblDeviceReg.First().AsEnumerable()
                                   where
                                   r.Field<string>("RegisterName") == item.OutPut_1Register2Name
                                   select new
                                   {
                                       regType = r.Field<string>("RegisterType"),
                                       regDefinition = r.Field<string>("RegisterDefinition")
                                   });

                        if (frmMain._languageSetting != "eng")
                            dipl2.pictureBox2Definition = res.First().regDefinition.Split('_').ElementAt(0);
                        else
                            dipl2.pictureBox2Definition = res.First().regDefinition.Split('_').ElementAt(1);

                        dipl2.pictureBoxLed2Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        dipl2.pictureBoxLed2Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        dipl2.pictureBoxLed2Status.Image = null;
                        dipl2.pictureBoxLed2Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }


                    // Third LED slot of dipl1. Together with 215 it completes the six name-driven
                    // blocks before the value pass.
                    if (item.OutPutRegister3Name != null)
                    {

                        var res = (from r in tblDeviceReg.First().AsEnumerable()
                                   where
                                   r.Field<string>("RegisterName") == item.OutPutRegister3Name
                                   select new
                                   {
                                       regType = r.Field<string>("RegisterType"),
                                       regDefinition = r.Field<string>("RegisterDefinition")
                                   });

                        if (frmMain._languageSetting != "eng")
                            dipl1.pictureBox3Definition = res.First().regDefinition.Split('_').ElementAt(0);
                        else
                            dipl1.pictureBox3Definition = res.First().regDefinition.Split('_').ElementAt(1);

                        dipl1.pictureBoxLed3Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        dipl1.pictureBoxLed3Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        dipl1.pictureBoxLed3Status.Image = null;
                        dipl1.pictureBoxLed3Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }

                    if (item.OutPut_1Register3Name != null)
                    {
                        var res = (from r in tblDeviceReg.First().AsEnumerable()
                                   where
                                   r.Field<string>("RegisterName") == item.OutPut_1Register3Name
                                   select new
                                   {
                                       regType = r.Field<string>("RegisterType"),
                                       regDefinition = r.Field<string>("RegisterDefinition")
                                   });

                        if (frmMain._languageSetting != "eng")
                            dipl2.pictureBox3Definition = res.First().regDefinition.Split('_').ElementAt(0);
                        else
                            dipl2.pictureBox3Definition = res.First().regDefinition.Split('_').ElementAt(1);
                        dipl2.pictureBoxLed3Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        dipl2.pictureBoxLed3Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        dipl2.pictureBoxLed3Status.Image = null;
                        dipl2.pictureBoxLed3Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }

                    // This second pass covers the same six outputs, this time by value. A register
                    // value of zero gives led_red_flu, and any nonzero value gives led_red. For
                    // example, OutPutRegister1Value 1 lights dipl1's first LED as led_red, and 0
                    // leaves it led_red_flu. Outputs whose name is null keep the null image set
                    // above.
                    if (item.OutPutRegister1Name != null)
                    {
                        if (item.OutPutRegister1Value == 0)
                        {
                            dipl1.pictureBoxLed1Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        }
                        else
                        {
                            dipl1.pictureBoxLed1Status.Image = global::draneRio.Properties.Resources.led_red;
                        }
                    }

                    // The same zero/nonzero rule applies to dipl2's first LED, driven by
                    // OutPut_1Register1Value.
                    if (item.OutPut_1Register1Name != null)
                    {
                        if (item.OutPut_1Register1Value == 0)
                        {
                            dipl2.pictureBoxLed1Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        }
                        else
                        {
                            dipl2.pictureBoxLed1Status.Image = global::draneRio.Properties.Resources.led_red;
                        }
                    }
                    if (item.OutPutRegister2Name != null)
                    {
                        if (item.OutPutRegister2Value == 0)
                        {
                            dipl1.pictureBoxLed2Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        }
                        else
                        {
                            dipl1.pictureBoxLed2Status.Image = global::draneRio.Properties.Resources.led_red;
                        }
                    }

                    if (item.OutPut_1Register2Name != null)
                    {
                        if (item.OutPut_1Register2Value == 0)
                        {
                            dipl2.pictureBoxLed2Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        }
                        else
                        {
                            dipl2.pictureBoxLed2Status.Image = global::draneRio.Properties.Resources.led_red;
                        }
                    }


                    // Every check is guarded by the same name test as its first-pass block, so no
                    // image is written to an LED that the first pass cleared.
                    if (item.OutPutRegister3Name != null)
                    {
                        if (item.OutPutRegister3Value == 0)
                        {
                            dipl1.pictureBoxLed3Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        }
                        else
                        {
                            dipl1.pictureBoxLed3Status.Image = global::draneRio.Properties.Resources.led_red;
                        }
                    }

                    if (item.OutPut_1Register3Name != null)
                    {
                        if (item.OutPut_1Register3Value == 0)
                        {
                            dipl2.pictureBoxLed3Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        }
                        else
                        {
                            dipl2.pictureBoxLed3Status.Image = global::draneRio.Properties.Resources.led_red;
                        }
                    }

                    // Register values are cast to decimal, divided by desimalPointValue and
                    // converted to text with the current culture. For example, PVRegisterValue 253
                    // with desimalPointValue 10 gives 25.3, printed "25,3" under a culture that
                    // uses a comma as decimal separator and "25.3" under one that uses a point. A
                    // desimalPointValue of 0 throws DivideByZeroException.
                    string[] aStrArPV = ((decimal)item.PVRegisterValue / item.desimalPointValue).ToString().Split(',');
                    string[] aStrArSV = ((decimal)item.SVRegisterValue / item.desimalPointValue).ToString().Split(',');

                    // Second-channel values are computed for every device, including devices with
                    // no PV_1 register, whose dipl2 is discarded.
                    string[] aStrArPV1 = ((decimal)item.PV_1RegisterValue / item.desimalPointValue).ToString().Split(',');
                    string[] aStrArSV1 = ((decimal)item.SV_1RegisterValue / item.desimalPointValue).ToString().Split(',');

                    // Splitting on ',' and rejoining with '.' makes the separator a point. "25,3"
                    // splits into ["25","3"] and becomes "25.3". "25.3" contains no comma, so it
                    // stays one piece and is used as it is. A whole value such as 25 is also one
                    // piece.
                    if (aStrArPV.Count() == 2)
                        dipl1.digitalDisplayControlProcessValue.DigitText = aStrArPV[0] + "." + aStrArPV[1];
                    else
                        dipl1.digitalDisplayControlProcessValue.DigitText = aStrArPV[0];

                    // dipl2's process value is set even without a second channel, and is then
                    // discarded with the card.
                    if (aStrArPV1.Count() == 2)
                        dipl2.digitalDisplayControlProcessValue.DigitText = aStrArPV1[0] + "." + aStrArPV1[1];
                    else
                        dipl2.digitalDisplayControlProcessValue.DigitText = aStrArPV1[0];


                    // When there is no SV register, the set-value text is blanked rather than
                    // showing the scaled SVRegisterValue computed above.
                    if (item.SVRegisterName != null)
                    {
                        if (aStrArSV.Count() == 2)
                            dipl1.digitalDisplayControlSetValue.DigitText = aStrArSV[0] + "." + aStrArSV[1];
                        else
                            dipl1.digitalDisplayControlSetValue.DigitText = aStrArSV[0];
                    }
                    else
                    {
                        dipl1.digitalDisplayControlSetValue.DigitText = "";
                    }

                    if (item.SV_1RegisterName != null)
                    {
                        if (aStrArSV1.Count() == 2)
                            dipl2.digitalDisplayControlSetValue.DigitText = aStrArSV1[0] + "." + aStrArSV1[1];
                        else
                            dipl2.digitalDisplayControlSetValue.DigitText = aStrArSV1[0];
                    }
                    else
                    {
                        dipl2.digitalDisplayControlSetValue.DigitText = "";
                    }

                    // Hiding both the set-value display and its label leaves the card showing only
                    // its process value. The same rule is applied to dipl2 next.
                    if (item.SVRegisterName == null)
                    {
                        dipl1.digitalDisplayControlSetValue.Visible = false;
                        dipl1.lblSV.Visible = false;
                    }

                    if (item.SV_1RegisterName == null)
                    {
                        dipl2.digitalDisplayControlSetValue.Visible = false;
                        dipl2.lblSV.Visible = false;
                    }
                    // dipl1 is added for every device. dipl2 is added only for a second channel;
                    // otherwise it is disposed here, because it was never placed in the panel and
                    // would not be released by the next call's disposal loop.
                    flowLayoutPanel.Controls.Add(dipl1);

                    if (item.PV_1RegisterName != null)
                        flowLayoutPanel.Controls.Add(dipl2);
                    else
                        dipl2.Dispose();
                }

            }
            else
            {
                // Not connected: the same cards are built with a 24-point name font, but no
                // register values are read. The displays keep whatever DigitText the card starts
                // with, and every configured output LED stays led_red_flu.
                flowLayoutPanel.Controls.Clear();
                foreach (projectDevice item in frmMain._listProjectDevices)
                {
                    dipl1 = new DigitalDisplay.myDigitalDisplay();
                    dipl2 = new DigitalDisplay.myDigitalDisplay();


                    dipl1.dPointValue = item.desimalPointValue;
                    dipl1.Name = item.deviceLabel;
                    dipl1.digitalDisplayControlProcessValue.Name = item.deviceLabel;

                    // Same EHTC labelling as the connected branch, and it is likewise overridden
                    // by the PV_1 block below.
                    if (item.productGroup == "EHTC")
                    {
                        dipl1.lblPV.Text = "PV0:";
                        dipl1.lblSV.Text = "PV1:";
                    }

                    dipl1.lblDeviceName.Text = item.deviceLabel;
                    // 24 points here against 12 in the connected branch. The font is still
                    // disposed by the loop at the top on the next call.
                    dipl1.lblDeviceName.Font = new System.Drawing.Font("Times New Roman", 24, System.Drawing.FontStyle.Bold);
                    dipl1.BackColor = System.Drawing.Color.SlateGray;

                    // As in the connected branch, only a PV_1 register name gives dipl2 its
                    // settings and a place in the panel.
                    if (item.PV_1RegisterName != null)
                    {

                        dipl2.dPointValue = item.desimalPointValue;
                        dipl2.Name = item.deviceLabel;
                        dipl2.digitalDisplayControlProcessValue.Name = item.deviceLabel;

                        dipl1.lblPV.Text = "PV1:";
                        dipl1.lblSV.Text = "SV1:";

                        dipl2.lblPV.Text = "PV2:";
                        dipl2.lblSV.Text = "SV2:";

                        dipl2.lblDeviceName.Text = item.deviceLabel;
                        dipl2.lblDeviceName.Font = new System.Drawing.Font("Times New Roman", 24, System.Drawing.FontStyle.Bold);
                        dipl2.BackColor = System.Drawing.Color.SlateGray;

                    }

                    // Same lazy table lookup by reference as in the connected branch.
                    IEnumerable<DataTable> tblDeviceReg = frmMain._listProjectDevices.Where(d => d == item).Select(d => d.tblDeviceRegister);

                    // These six blocks match the connected ones, including the exceptions from
                    // First() and ElementAt(1) and the choice of definition piece by language.
                    if (item.OutPutRegister1Name != null)
                    {

                        var res = (from r in tblDeviceReg.First().AsEnumerable()
                                   where
                                   r.Field<string>("RegisterName") == item.OutPutRegister1Name
                                   select new
                                   {
                                       regType = r.Field<string>("RegisterType"),
                                       regDefinition = r.Field<string>("RegisterDefinition")
                                   });

                        if (frmMain._languageSetting != "eng")
                            dipl1.pictureBox1Definition = res.First().regDefinition.Split('_').ElementAt(0);
                        else
                            dipl1.pictureBox1Definition = res.First().regDefinition.Split('_').ElementAt(1);
                        // No value pass follows in this branch, so this led_red_flu is what the
                        // card shows for a configured output.
                        dipl1.pictureBoxLed1Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        dipl1.pictureBoxLed1Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        dipl1.pictureBoxLed1Status.Image = null;
                        dipl1.pictureBoxLed1Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }



                    // dipl2's slots are filled here as well, even for devices whose dipl2 is
                    // disposed at the end.
                    if (item.OutPut_1Register1Name != null)
                    {

                        var res = (from r in tblDeviceReg.First().AsEnumerable()
                                   where
                                   r.Field<string>("RegisterName") == item.OutPut_1Register1Name
                                   select new
                                   {
                                       regType = r.Field<string>("RegisterType"),
                                       regDefinition = r.Field<string>("RegisterDefinition")
                                   });

                        if (frmMain._languageSetting != "eng")
                            dipl2.pictureBox1Definition = res.First().regDefinition.Split('_').ElementAt(0);
                        else
                            dipl2.pictureBox1Definition = res.First().regDefinition.Split('_').ElementAt(1);
                        dipl2.pictureBoxLed1Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        dipl2.pictureBoxLed1Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        dipl2.pictureBoxLed1Status.Image = null;
                        dipl2.pictureBoxLed1Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }


                    if (item.OutPutRegister2Name != null)
                    {

                        var res = (from r in tblDeviceReg.First().AsEnumerable()
                                   where
                                   r.Field<string>("RegisterName") == item.OutPutRegister2Name
                                   select new
                                   {
                                       regType = r.Field<string>("RegisterType"),
                                       regDefinition = r.Field<string>("RegisterDefinition")
                                   });

                        if (frmMain._languageSetting != "eng")
                            dipl1.pictureBox2Definition = res.First().regDefinition.Split('_').ElementAt(0);
                        else
                            dipl1.pictureBox2Definition = res.First().regDefinition.Split('_').ElementAt(1);

                        dipl1.pictureBoxLed2Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        dipl1.pictureBoxLed2Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        dipl1.pictureBoxLed2Status.Image = null;
                        dipl1.pictureBoxLed2Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }


                    if (item.OutPut_1Register2Name != null)
                    {

                        var res = (from r in tblDeviceReg.First().AsEnumerable()
                                   where
                                   r.Field<string>("RegisterName") == item.OutPut_1Register2Name
                                   select new
                                   {
                                       regType = r.Field<string>("RegisterType"),
                                       regDefinition = r.Field<string>("RegisterDefinition")
                                   });

                        if (frmMain._languageSetting != "eng")
                            dipl2.pictureBox2Definition = res.First().regDefinition.Split('_').ElementAt(0);
                        else
                            dipl2.pictureBox2Definition = res.First().regDefinition.Split('_').ElementAt(1);
                        dipl2.pictureBoxLed2Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        dipl2.pictureBoxLed2Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        dipl2.pictureBoxLed2Status.Image = null;
                        dipl2.pictureBoxLed2Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }


                    if (item.OutPutRegister3Name != null)
                    {

                        var res = (from r in tblDeviceReg.First().AsEnumerable()
                                   where
                                   r.Field<string>("RegisterName") == item.OutPutRegister3Name
                                   select new
                                   {
                                       regType = r.Field<string>("RegisterType"),
                                       regDefinition = r.Field<string>("RegisterDefinition")
                                   });

                        if (frmMain._languageSetting != "eng")
                            dipl1.pictureBox3Definition = res.First().regDefinition.Split('_').ElementAt(0);
                        else
                            dipl1.pictureBox3Definition = res.First().regDefinition.Split('_').ElementAt(1);

                        dipl1.pictureBoxLed3Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        dipl1.pictureBoxLed3Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        dipl1.pictureBoxLed3Status.Image = null;
                        dipl1.pictureBoxLed3Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }

                    // Last of the six name-driven blocks. After it, only set-value visibility and
                    // placement remain.
                    if (item.OutPut_1Register3Name != null)
                    {
                        var res = (from r in tblDeviceReg.First().AsEnumerable()
                                   where
                                   r.Field<string>("RegisterName") == item.OutPut_1Register3Name
                                   select new
                                   {
                                       regType = r.Field<string>("RegisterType"),
                                       regDefinition = r.Field<string>("RegisterDefinition")
                                   });

                        if (frmMain._languageSetting != "eng")
                            dipl2.pictureBox3Definition = res.First().regDefinition.Split('_').ElementAt(0);
                        else
                            dipl2.pictureBox3Definition = res.First().regDefinition.Split('_').ElementAt(1);
                        dipl2.pictureBoxLed3Status.Image = global::draneRio.Properties.Resources.led_red_flu;
                        dipl2.pictureBoxLed3Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        dipl2.pictureBoxLed3Status.Image = null;
                        dipl2.pictureBoxLed3Status.SizeMode = PictureBoxSizeMode.StretchImage;
                    }

                    // Unlike the connected branch, no set-value text is blanked here. Hiding the
                    // display and its label is the only handling of a missing SV register.
                    if (item.SVRegisterName == null)
                    {
                        dipl1.digitalDisplayControlSetValue.Visible = false;
                        dipl1.lblSV.Visible = false;
                    }

                    if (item.SV_1RegisterName == null)
                    {
                        dipl2.digitalDisplayControlSetValue.Visible = false;
                        dipl2.lblSV.Visible = false;
                    }
                    // Cards are added in the same order as in the connected branch, dipl1 first
                    // and then any dipl2.
                    flowLayoutPanel.Controls.Add(dipl1);

                    // An unused dipl2 is disposed at once, because only cards inside
                    // flowLayoutPanel are reached by the disposal loop at the start of the next
                    // call.
                    if (item.PV_1RegisterName != null)
                        flowLayoutPanel.Controls.Add(dipl2);
                    else
                        dipl2.Dispose();
                }
            }
        }
        #endregion
    }
}
