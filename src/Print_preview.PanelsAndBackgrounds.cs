/*
 * Drives the option side bar of the print preview form: five collapsible panels, account sign-in
 * that shows a credit balance, upload and listing of PDF backgrounds, and a few small field, label
 * and border handlers. Each panel's open or closed state is the text of a hidden label ("expand"
 * or empty). A button click first calls closeopenpanels, which starts the collapse timers of any
 * open panel, and then enables its own timer. Each timer tick waits until the other panels are at
 * height zero, then changes its panel height by PANEL_STEP and shifts every control below it. The
 * *_v_position fields hold those controls' unscrolled positions and are shared by all the tick
 * handlers. Every network action re-reads the user name and password boxes and calls
 * rennovio.Login before it does anything else.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using System.Linq;
using System.Drawing.Printing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Xml.Schema;
using System.IO.Compression;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace ZalvaRo
{
    public partial class Print_preview : Form
    {
       

        /// <summary>
        /// Each tick grows or shrinks the colour panel by PANEL_STEP and moves every
        /// control below it by the same step, so the stored *_v_position fields must stay in step
        /// with the real layout. Skipping any one control here leaves it offset until the form is
        /// reloaded.
        /// </summary>
        private void timercolour_management_panel_Tick(object sender, EventArgs e)
        {
            // alter height of panel only, and check whether button has been clicked in the interim between ticks

            int iAutoYPosition = 0;

            // AutoScrollPosition.Y is zero or negative, so this adds the scroll offset, which
            // turns the stored unscrolled positions into client coordinates. For example, if the
            // bar is scrolled 30 pixels down, Y is -30. With btnHelp_v_position at 200 and a step
            // of 10, the button is placed at 180 and the field becomes 210.
            if (panelButtons.AutoScrollPosition.Y < 0)
            {
                iAutoYPosition = panelButtons.AutoScrollPosition.Y;
            }
            try
            {
                // The tick does nothing until every other panel has fully collapsed. So when
                // closeopenpanels has just started another panel's collapse timer, this panel
                // waits through those ticks, and only one panel is animating at a time.
                if (pnldelivery_options.Height == 0 && pnlmail_type.Height == 0 && pnl_attach_file.Height == 0 && pnl_apply_letterhead.Height == 0)
                {
                    // The hidden label is the toggle state set by the click handlers. It is read
                    // on every tick, so a click between ticks reverses the animation from whatever
                    // height the panel has reached.
                    if (lblhidden_button_click_colour_management.Text == "expand")
                    {
                        // This is the expanding code

                        if (pnl_colour_management.Height < 60)
                        {
                            // Alter height of colour management panel only

                            pnl_colour_management.Height = pnl_colour_management.Height + PANEL_STEP;

                            // Alter vertical position of the attach file button
                            btn_attach_file.Location = new System.Drawing.Point(1, btnattach_file_v_position + iAutoYPosition + PANEL_STEP);

                            // Alter vertical posistion of the attach file panel
                            pnl_attach_file.Location = new System.Drawing.Point(1, pnlattach_file_v_position + iAutoYPosition + PANEL_STEP);
                            // Each location is computed from the old stored value plus the step,
                            // and the stored value is advanced only afterwards. Swapping the two
                            // steps would move the control by two steps on this tick.
                            btnattach_file_v_position = btnattach_file_v_position + PANEL_STEP;
                            pnlattach_file_v_position = pnlattach_file_v_position + PANEL_STEP;

                            // Alter vertical position of the letterhead button
                            btnapply_letterhead.Location = new System.Drawing.Point(1, btnapply_letterhead_v_position + iAutoYPosition + PANEL_STEP);

                            // Alter vertical position of the attach letterhead panel
                            pnl_apply_letterhead.Location = new System.Drawing.Point(1, pnl_apply_letterhead_v_position + iAutoYPosition + PANEL_STEP);
                            btnapply_letterhead_v_position = btnapply_letterhead_v_position + PANEL_STEP;
                            pnl_apply_letterhead_v_position = pnl_apply_letterhead_v_position + PANEL_STEP;

                            // Alter vertical position of account button
                            btnMyAccount.Location = new System.Drawing.Point(1, btnmy_account_v_position + iAutoYPosition + PANEL_STEP);
                            btnmy_account_v_position = btnmy_account_v_position + PANEL_STEP;

                            // The account, proxy and help buttons sit below every collapsible
                            // panel, so each of the three tick handlers moves them.
                            btnProxy.Location = new System.Drawing.Point(1, btnProxy_v_position + iAutoYPosition + PANEL_STEP);
                            btnProxy_v_position = btnProxy_v_position + PANEL_STEP;

                            btnHelp.Location = new System.Drawing.Point(1, btnHelp_v_position + iAutoYPosition + PANEL_STEP);
                            btnHelp_v_position = btnHelp_v_position + PANEL_STEP;

                        }
                        else
                        {
                            // The stop test uses an exact match, so the 60 target has to be a
                            // whole multiple of PANEL_STEP. For example, a step of 7
                            // would overshoot to 63 and the timer would never be disabled.
                            if (pnl_colour_management.Height == 60)
                            {
                                // The timer is stopped only on an exact height of 60. A height
                                // above 60 lands in this else branch without matching, so the
                                // timer stays on.
                                timercolour_management_panel.Enabled = false;
                                // This scrolls the side bar so that the button that owns the newly
                                // opened panel is in view.
                                panelButtons.ScrollControlIntoView(btncolour_management);

                            }
                        }
                    }
                    else
                    {
                        // reduce colour management panel height hence collapsing the panel
                        if (pnl_colour_management.Height > 0)
                        {
                            // Collapsing mirrors the expand branch with the step subtracted. The
                            // controls moved here must match the ones moved while expanding, or
                            // the stored positions drift by one step per cycle.
                            pnl_colour_management.Height = pnl_colour_management.Height - PANEL_STEP;
                            btn_attach_file.Location = new System.Drawing.Point(1, btnattach_file_v_position + iAutoYPosition - PANEL_STEP);
                            pnl_attach_file.Location = new System.Drawing.Point(1, pnlattach_file_v_position + iAutoYPosition - PANEL_STEP);
                            btnattach_file_v_position = btnattach_file_v_position - PANEL_STEP;
                            pnlattach_file_v_position = pnlattach_file_v_position - PANEL_STEP;

                            // Alter vertical position of the letterhead button
                            btnapply_letterhead.Location = new System.Drawing.Point(1, btnapply_letterhead_v_position + iAutoYPosition - PANEL_STEP);

                            // Alter vertical position of the attach letterhead panel
                            pnl_apply_letterhead.Location = new System.Drawing.Point(1, pnl_apply_letterhead_v_position + iAutoYPosition - PANEL_STEP);
                            btnapply_letterhead_v_position = btnapply_letterhead_v_position - PANEL_STEP;
                            pnl_apply_letterhead_v_position = pnl_apply_letterhead_v_position - PANEL_STEP;

                            // Alter vertical position of account button
                            btnMyAccount.Location = new System.Drawing.Point(1, btnmy_account_v_position + iAutoYPosition - PANEL_STEP);

                            btnmy_account_v_position = btnmy_account_v_position - PANEL_STEP;

                            btnProxy.Location = new System.Drawing.Point(1, btnProxy_v_position + iAutoYPosition - PANEL_STEP);
                            btnProxy_v_position = btnProxy_v_position - PANEL_STEP;
                            btnHelp.Location = new System.Drawing.Point(1, btnHelp_v_position + iAutoYPosition - PANEL_STEP);
                            btnHelp_v_position = btnHelp_v_position - PANEL_STEP;
                        }
                        else
                        {
                            // As with expanding, the stop needs the height to reach exactly zero,
                            // so the starting height must also be a whole multiple of PANEL_STEP.
                            if (pnl_colour_management.Height == 0)
                            {
                                timercolour_management_panel.Enabled = false;
                            }
                        }
                    }

                }
            }
            catch
            {
                // Any exception in the tick is reported in a box and not rethrown. The timer's
                // Enabled flag is not changed here.
                MyBox.Show("There has been an error in the timercolour_management_panel_Tick process", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
            }
        }

        /// <summary>
        /// This toggles the attach file panel. An empty hidden label means closed, so the click
        /// opens the panel; otherwise it closes it. Either way the timer does the animation.
        /// </summary>
        private void btn_attach_file_Click(object sender, EventArgs e)
        {
            // event handler for attach file menu button 
            // panel must close when opening other panels
            if (lblhidden_button_click_attach_file.Text == "")
            {
                // Other panels are told to collapse before this panel's label is set. By then the
                // attach panel's own label is already empty, so closeopenpanels cannot undo the
                // "expand" written just after.
                closeopenpanels();
                lblhidden_button_click_attach_file.Text = "expand";
                pnl_attach_file.Visible = true;
                btn_attach_file.Image = ZalvaRo.Properties.Resources.print_preview_button_minus1;
            }
            else
            {
                lblhidden_button_click_attach_file.Text = "";
                pnl_attach_file.Visible = false;
                btn_attach_file.Image = ZalvaRo.Properties.Resources.print_preview_button_plus11;
            }
            // When the bar is scrolled, the panel is placed at its stored position plus the
            // negative scroll offset before the timer starts moving it.
            if (panelButtons.AutoScrollPosition.Y < 0)
            {
                pnl_attach_file.Location = new System.Drawing.Point(1, pnlattach_file_v_position + panelButtons.AutoScrollPosition.Y);
            }
            timerattach_file_panel.Enabled = true;


        }

        /// <summary>
        /// Opens the attach file panel from code without toggling it. If the panel already has
        /// height, only the list selection is cleared, so a call never closes the panel.
        /// </summary>
        private void btn_attach_automatic()
        {
            if (pnl_attach_file.Height == 0)
            {
                lblhidden_button_click_attach_file.Text = "expand";
                // Here the label is set before closeopenpanels is called. This is harmless because
                // this branch runs only when pnl_attach_file.Height is 0, and closeopenpanels
                // resets a panel only if its height is above zero.
                closeopenpanels();
                pnl_attach_file.Visible = true;
                btn_attach_file.Image = ZalvaRo.Properties.Resources.print_preview_button_minus1;
                timerattach_file_panel.Enabled = true;
                // Clearing the selected indices of lstAttach leaves no attachment chosen, whether
                // the panel was just opened or was already open.
                lstAttach.SelectedIndices.Clear();
            }
            else
            {
                lstAttach.SelectedIndices.Clear();
            }
        }

        /// <summary>
        /// Same scheme as the colour panel tick, but with a 140 target. Only the letterhead
        /// controls and the three bottom buttons are moved, because they are the only controls
        /// below the attach panel.
        /// </summary>
        private void timerattach_file_panel_Tick(object sender, EventArgs e)
        {
            // alter height of panel only, and check whether button has been clicked in the interim between ticks
            int iAutoYPosition = 0;


            if (panelButtons.AutoScrollPosition.Y < 0)
            {
                iAutoYPosition = panelButtons.AutoScrollPosition.Y;
            }
            try
            {
                // The wait list names the four panels other than this one. If this list and the
                // one in the other ticks get out of step, two panels can animate at once.
                if (pnldelivery_options.Height == 0 && pnlmail_type.Height == 0 && pnl_colour_management.Height == 0 && pnl_apply_letterhead.Height == 0)
                {
                    if (lblhidden_button_click_attach_file.Text == "expand")
                    {
                        // 140 must be a whole multiple of PANEL_STEP, or the equality
                        // check below never stops the timer.
                        if (pnl_attach_file.Height < 140)
                        {
                            // Alter height of attach file panel only
                            pnl_attach_file.Height = pnl_attach_file.Height + PANEL_STEP;

                            // Alter vertical position of the letterhead button
                            btnapply_letterhead.Location = new System.Drawing.Point(1, btnapply_letterhead_v_position + iAutoYPosition + PANEL_STEP);

                            // Alter vertical position of the attach letterhead panel
                            pnl_apply_letterhead.Location = new System.Drawing.Point(1, pnl_apply_letterhead_v_position + iAutoYPosition + PANEL_STEP);
                            btnapply_letterhead_v_position = btnapply_letterhead_v_position + PANEL_STEP;
                            pnl_apply_letterhead_v_position = pnl_apply_letterhead_v_position + PANEL_STEP;

                            // Alter vertical position of account button
                            btnMyAccount.Location = new System.Drawing.Point(1, btnmy_account_v_position + iAutoYPosition + PANEL_STEP);
                            btnmy_account_v_position = btnmy_account_v_position + PANEL_STEP;

                            btnProxy.Location = new System.Drawing.Point(1, btnProxy_v_position + iAutoYPosition + PANEL_STEP);
                            btnProxy_v_position = btnProxy_v_position + PANEL_STEP;
                            btnHelp.Location = new System.Drawing.Point(1, btnHelp_v_position + iAutoYPosition + PANEL_STEP);
                            btnHelp_v_position = btnHelp_v_position + PANEL_STEP;

                        }
                        else
                        {
                            if (pnl_attach_file.Height == 140)
                            {
                                timerattach_file_panel.Enabled = false;
                                // Scrolls the bar so btn_attach_file is visible once the panel is
                                // fully open.
                                panelButtons.ScrollControlIntoView(btn_attach_file);
                            }
                        }
                    }
                    else
                    {
                        // reduce attach file panel height hence collapsing the panel
                        if (pnl_attach_file.Height > 0)
                        {
                            pnl_attach_file.Height = pnl_attach_file.Height - PANEL_STEP;

                            // Alter vertical position of the letterhead button
                            btnapply_letterhead.Location = new System.Drawing.Point(1, btnapply_letterhead_v_position + iAutoYPosition - PANEL_STEP);

                            // Alter vertical position of the attach letterhead panel
                            pnl_apply_letterhead.Location = new System.Drawing.Point(1, pnl_apply_letterhead_v_position + iAutoYPosition - PANEL_STEP);
                            btnapply_letterhead_v_position = btnapply_letterhead_v_position - PANEL_STEP;
                            pnl_apply_letterhead_v_position = pnl_apply_letterhead_v_position - PANEL_STEP;

                            // Alter vertical position of account button
                            btnMyAccount.Location = new System.Drawing.Point(1, btnmy_account_v_position + iAutoYPosition - PANEL_STEP);

                            btnmy_account_v_position = btnmy_account_v_position - PANEL_STEP;

                            btnProxy.Location = new System.Drawing.Point(1, btnProxy_v_position + iAutoYPosition - PANEL_STEP);
                            btnProxy_v_position = btnProxy_v_position - PANEL_STEP;
                            btnHelp.Location = new System.Drawing.Point(1, btnHelp_v_position + iAutoYPosition - PANEL_STEP);
                            btnHelp_v_position = btnHelp_v_position - PANEL_STEP;

                        }
                        else
                        {
                            if (pnl_attach_file.Height == 0)
                            {
                                timerattach_file_panel.Enabled = false;
                            }
                        }
                    }

                }
            }
            catch
            {
                MyBox.Show("There has been an error in the timerattach_file_panel_Tick process", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
            }
        }

        /// <summary>
        /// Toggles the letterhead panel in the same way as btn_attach_file_Click. The timer enabled
        /// at the end performs the open or close.
        /// </summary>
        private void btnapply_letterhead_Click(object sender, EventArgs e)
        {
            if (lblhidden_button_click_apply_letterhead.Text == "")
            {
                closeopenpanels();
                lblhidden_button_click_apply_letterhead.Text = "expand";
                pnl_apply_letterhead.Visible = true;
                btnapply_letterhead.Image = ZalvaRo.Properties.Resources.print_preview_button_minus1;
            }
            else
            {
                lblhidden_button_click_apply_letterhead.Text = "";
                pnl_apply_letterhead.Visible = false;
                btnapply_letterhead.Image = ZalvaRo.Properties.Resources.print_preview_button_plus11;
            }
            if (panelButtons.AutoScrollPosition.Y < 0)
            {
                pnl_apply_letterhead.Location = new System.Drawing.Point(1, pnl_apply_letterhead_v_position + panelButtons.AutoScrollPosition.Y);
            }
            timerapply_letterhead_panel.Enabled = true;
        }

        /// <summary>
        /// This is the last of the stacked panels. Its tick moves only the account, proxy and help
        /// buttons, with a 150 target height.
        /// </summary>
        private void timerapply_letterhead_panel_Tick(object sender, EventArgs e)
        {
            // alter height of panel only, and check whether button has been clicked in the interim between ticks

            int iAutoYPosition = 0;


            if (panelButtons.AutoScrollPosition.Y < 0)
            {
                iAutoYPosition = panelButtons.AutoScrollPosition.Y;
            }

            try
            {

                // The tick waits while any of the other four panels still has height. This lets a
                // collapse started by closeopenpanels finish first.
                if (pnldelivery_options.Height == 0 && pnlmail_type.Height == 0 && pnl_colour_management.Height == 0 && pnl_attach_file.Height == 0)
                {
                    if (lblhidden_button_click_apply_letterhead.Text == "expand")
                    {
                        // 150 must be a whole multiple of PANEL_STEP for the exact stop
                        // at 150 to be reached.
                        if (pnl_apply_letterhead.Height < 150)
                        {
                            // Alter height of apply letterhead panel only
                            pnl_apply_letterhead.Height = pnl_apply_letterhead.Height + PANEL_STEP;

                            // Alter vertical position of account button
                            btnMyAccount.Location = new System.Drawing.Point(1, btnmy_account_v_position + iAutoYPosition + PANEL_STEP);
                            btnmy_account_v_position = btnmy_account_v_position + PANEL_STEP;

                            btnProxy.Location = new System.Drawing.Point(1, btnProxy_v_position + iAutoYPosition + PANEL_STEP);
                            btnProxy_v_position = btnProxy_v_position + PANEL_STEP;
                            btnHelp.Location = new System.Drawing.Point(1, btnHelp_v_position + iAutoYPosition + PANEL_STEP);
                            btnHelp_v_position = btnHelp_v_position + PANEL_STEP;

                        }
                        else
                        {
                            if (pnl_apply_letterhead.Height == 150)
                            {
                                timerapply_letterhead_panel.Enabled = false;
                                // Scrolls the bar so btnapply_letterhead is visible once its panel
                                // reaches full height.
                                panelButtons.ScrollControlIntoView(btnapply_letterhead);
                            }
                        }
                    }
                    else
                    {
                        // reduce apply letterhead panel height hence collapsing the panel
                        if (pnl_apply_letterhead.Height > 0)
                        {
                            pnl_apply_letterhead.Height = pnl_apply_letterhead.Height - PANEL_STEP;

                            // Alter vertical position of account button
                            btnMyAccount.Location = new System.Drawing.Point(1, btnmy_account_v_position + iAutoYPosition - PANEL_STEP);
                            btnmy_account_v_position = btnmy_account_v_position - PANEL_STEP;

                            btnProxy.Location = new System.Drawing.Point(1, btnProxy_v_position + iAutoYPosition - PANEL_STEP);
                            btnProxy_v_position = btnProxy_v_position - PANEL_STEP;
                            btnHelp.Location = new System.Drawing.Point(1, btnHelp_v_position + iAutoYPosition - PANEL_STEP);
                            btnHelp_v_position = btnHelp_v_position - PANEL_STEP;
                        }
                        else
                        {
                            if (pnl_apply_letterhead.Height == 0)
                            {
                                timerapply_letterhead_panel.Enabled = false;
                            }
                        }
                    }

                }
            }
            catch
            {
                MyBox.Show("There has been an error in the timerapply_letterhead_panel_Tick process", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
            }
        }

        /// <summary>
        /// Resets every panel whose height is above zero: plus icon, empty hidden label, and hidden
        /// contents. It then enables that panel's timer. With the label empty, the panel's next
        /// tick takes the collapse branch. Panels already at zero are left as they are.
        /// </summary>
        private void closeopenpanels()
        {
            if (pnldelivery_options.Height > 0)
            {
                btndelivery_options.Image = ZalvaRo.Properties.Resources.print_preview_button_plus11;
                lblhidden_button_click_delivery_options.Text = "";
                pnldelivery_options.Visible = false;
                // The delivery options and mail type panels are closed through their own timers,
                // which follow the same label-driven scheme.
                timerdelivery_option_panel.Enabled = true;
            }

            if (pnlmail_type.Height > 0)
            {
                btnmail_type.Image = ZalvaRo.Properties.Resources.print_preview_button_plus11;
                lblhidden_button_click_mail_type.Text = "";
                pnlmail_type.Visible = false;
                timermail_type_panel.Enabled = true;

            }

            if (pnl_colour_management.Height > 0)
            {
                btncolour_management.Image = ZalvaRo.Properties.Resources.print_preview_button_plus11;
                lblhidden_button_click_colour_management.Text = "";
                pnl_colour_management.Visible = false;
                timercolour_management_panel.Enabled = true;
            }

            if (pnl_attach_file.Height > 0)
            {
                btn_attach_file.Image = ZalvaRo.Properties.Resources.print_preview_button_plus11;
                lblhidden_button_click_attach_file.Text = "";
                pnl_attach_file.Visible = false;
                timerattach_file_panel.Enabled = true;
            }

            if (pnl_apply_letterhead.Height > 0)
            {
                btnapply_letterhead.Image = ZalvaRo.Properties.Resources.print_preview_button_plus11;
                lblhidden_button_click_apply_letterhead.Text = "";
                pnl_apply_letterhead.Visible = false;
                timerapply_letterhead_panel.Enabled = true;
            }
        }

        /// <summary>
        /// Clears the placeholder text on the first click. Text the user has typed is kept, because
        /// it no longer equals the placeholder.
        /// </summary>
        private void txtUser_MouseClick(object sender, MouseEventArgs e)
        {
            if (txtUser.Text == "Username")
            {
                txtUser.Text = "";
            }
        }


        /// <summary>
        /// Clears the password placeholder on click. The masking character is set only in
        /// txtPass_Enter.
        /// </summary>
        private void txtPass_MouseClick(object sender, MouseEventArgs e)
        {
            if (txtPass.Text == "Password")
            {
                txtPass.Text = "";
            }
        }

        /// <summary>
        /// The label is updated on every change of the colour option. The preview refresh below
        /// runs only when colour becomes selected.
        /// </summary>
        private void rdoColour_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoColour.Checked)
            {
                lblcolour_choice.Text = "Colour";
            }
            else
            {
                // In a WinForms label a doubled ampersand shows as a single "&". A single one
                // would be taken as a mnemonic marker.
                lblcolour_choice.Text = "B && W";
            }


            if (rdoColour.Checked)
            {
                bColourPrinting = true;
                // After bColourPrinting is set, CleanUpImages runs before the preview is rebuilt
                // for colour.
                CleanUpImages();
                // ViewSplit below reads SelectedIndices[0], so the first split is selected
                // whenever there are items but none is selected.
                if (lstSplit.Items.Count > 0 && lstSplit.SelectedIndices.Count < 1)         // make sure that one item is selected in the panel if there are any
                {
                    lstSplit.Items[0].Selected = true;
                }
                // With no split items, -1 is passed in place of an index.
                ViewSplit(lstSplit.Items.Count > 0 ? lstSplit.SelectedIndices[0] : -1);
            }
        }

        /// <summary>
        /// The delivery label reads "Two-Day" while rdoSecond is checked and "Next-Day" otherwise.
        /// </summary>
        private void rdoSecond_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoSecond.Checked)
            {
                lbldeliverychoice.Text = "Two-Day";
            }
            else
            {
                lbldeliverychoice.Text = "Next-Day";
            }
        }

        private void txtPass_Enter(object sender, EventArgs e)
        {
            if (txtPass.Text == "Password")
            {
                txtPass.Text = "";
                // Convert.ToChar of the one-character string gives '*', so typed characters are
                // masked only after the placeholder has been cleared.
                txtPass.PasswordChar = Convert.ToChar("*");
            }
        }

        /// <summary>
        /// This signs in to rennovio and shows the balance. On a successful login there are three
        /// outcomes: a numeric balance, an invoice account, or an error text. The reply from
        /// getcreditbalance doubles as a status, where "success" means creditbalance is populated.
        /// </summary>
        private void btncredit_login_Click(object sender, EventArgs e)
        {
            string sUsername = txtUser.Text;
            string sPassword = txtPass.Text;

            DialogResult newAccount;

            // Empty fields and the untouched placeholder texts are both treated as missing
            // credentials. Answering Yes opens Main_Form in its "stage1" mode as a modal dialog.
            if (sUsername == "" || sUsername == "Username" || sPassword == "" || sPassword == "Password")   // guard against
            {
                newAccount = MyBox.Show("Please ensure that you have entered your username and password.\n\nDo you need to create an account?", "Login Required", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                if (newAccount == DialogResult.Yes)
                {
                    Main_Form new_acc = new Main_Form("stage1");
                    new_acc.ShowDialog();
                }
                else
                {
                    txtUser.Focus();
                }
            }
            else
            {
                // before anything else, call login to rennovio with the supplied username and password.  Response is success, tells you who you are logged in as is successful, failed, or invalid
                bool bLoginSucceeded = rennovio.Login(txtUser.Text, txtPass.Text);
                // Only a true result from rennovio.Login leads on to the balance request.
                if (bLoginSucceeded)
                {
                    // The string returned is a status, not an amount. "success" is the only value
                    // for which rennovio.creditbalance is read.
                    string sCreditBalance = rennovio.getcreditbalance();
                    if (sCreditBalance == "success")
                    {
                        btncredit_login.Visible = false;
                        lblbalance_value.Visible = true;
                        // The balance replaces the login button and is prefixed with a pound sign.
                        lblbalance_value.Text = "£" + rennovio.creditbalance.ToString();
                    }
                    else
                    {
                        // check if this is an invoice account customer

                        int iKeyPhraseFound = sCreditBalance.LastIndexOf("You are an invoice account customer");
                        // LastIndexOf returns -1 when the phrase is absent. Any position,
                        // including 0, means the reply names an invoice account.
                        if (iKeyPhraseFound != -1)
                        {
                            btncredit_login.Visible = false;
                            lblbalance_value.Visible = true;
                            lblbalance_value.Text = "Invoice Account";
                        }
                        else
                        {
                            // The N/A label and the server's text are shown only when
                            // bLoginShowCredit is false. When it is true, this reply changes
                            // nothing on screen and the login button stays visible.
                            if (!bLoginShowCredit)
                            {
                                btncredit_login.Visible = false;
                                lblbalance_value.Visible = true;
                                lblbalance_value.Text = "N/A";

                                MyBox.Show(sCreditBalance, "Invalid Request", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            }
                        }
                    }
                }
                else    // login failed
                {
                    // The error text is taken from rennovio after the failed Login call and built
                    // into the prompt, which again offers account creation.
                    string sLoginError = rennovio.GetErrorMessage();
                    newAccount = MyBox.Show("There was a problem logging in: " + sLoginError + "\n\nDo you need to create an account?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);

                    if (newAccount == DialogResult.Yes)
                    {
                        Main_Form new_acc = new Main_Form("stage1");
                        new_acc.ShowDialog();
                    }
                    else
                    {
                        txtUser.Focus();
                    }
                }
            }
        }


        /// <summary>
        /// These hover handlers only put a hint in the status bar through SetTempStatusBarMessage.
        /// </summary>
        private void btncredit_login_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Click here to view any credit balances");
        }

        private void btndelivery_options_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Click here to view / hide the delivery options");
        }

        private void btnmail_type_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Click here to view / hide the mail type options");
        }

        private void btncolour_management_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Click here to view / hide the colour options");
        }

        private void btn_attach_file_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Click here to view / hide the attach file options");
        }

        private void btnapply_letterhead_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Click here to view / hide the apply letterhead options");
        }

        /// <summary>
        /// A two-state button driven by its own Text. "Browse" checks credentials, logs in and lets
        /// the user pick a PDF. "Upload" sends the chosen file. A successful pick switches the Text
        /// to "Upload", and a successful upload switches it back.
        /// </summary>
        private void btnbrowse_new_background_Click(object sender, EventArgs e)
        {
            if (btnbrowse_new_background.Text == "Browse")
            {
                string sUsername = txtUser.Text;
                string sPassword = txtPass.Text;

                DialogResult newAccount;

                if (sUsername == "" || sUsername == "Username" || sPassword == "" || sPassword == "Password")   // guard against
                {
                    newAccount = MyBox.Show("Please ensure that you have entered your username and password.\n\nDo you need to create an account?", "Login Required", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                    if (newAccount == DialogResult.Yes)
                    {
                        Main_Form new_acc = new Main_Form("stage1");
                        new_acc.ShowDialog();
                    }
                    else
                    {
                        txtUser.Focus();
                    }
                }
                else
                {
                    // before anything else, call login to rennovio with the supplied username and password.  Response is success, tells you who you are logged in as is successful, failed, or invalid
                    bool bLoginSucceeded = rennovio.Login(txtUser.Text, txtPass.Text);
                    if (bLoginSucceeded)
                    {
                        // This repeats the outer test on the Text. It is still "Browse" here, so
                        // the else branch is not reached from this path.
                        if (btnbrowse_new_background.Text == "Browse")
                        {
                            OpenFileDialog dialogFiles = new OpenFileDialog();
                            // When proxy[9] is not empty, it is used as the dialog's starting
                            // folder. RestoreDirectory puts the process's current folder back
                            // after the dialog closes.
                            if (proxy[9].Length > 0)
                            {
                                dialogFiles.InitialDirectory = proxy[9];
                            }
                            dialogFiles.Title = buildDetails.APP_NAME + " -- Upload pdf background";
                            dialogFiles.Filter = "PDF (*.pdf)|*.pdf";
                            dialogFiles.RestoreDirectory = true;
                            dialogFiles.Multiselect = false;
                            if (dialogFiles.ShowDialog() == DialogResult.OK)
                            {
                                //If confirmed, the select full filepath will added to the TextBox.
                                string sFullPath = dialogFiles.FileName;
                                FileInfo fiBackground = new FileInfo(sFullPath);
                                if (fiBackground.Exists)
                                {
                                    // FileInfo.Extension includes the leading dot. The lower-cased
                                    // value is compared with both "pdf" and ".pdf", so ".PDF" is
                                    // accepted too.
                                    if (fiBackground.Extension.ToLower() != "pdf" && fiBackground.Extension.ToLower() != ".pdf")
                                    {
                                        MyBox.Show("You may only upload backgrounds in pdf format.", "Non-PDF Attachment", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                                    }
                                    else
                                    {
                                        txtupload_new_background.Enabled = true;
                                        // FileInfo.ToString returns the path it was built from,
                                        // here the full path chosen in the dialog. The Upload
                                        // branch reads that path back from this box.
                                        txtupload_new_background.Text = fiBackground.ToString();
                                        // Switching the caption is what makes the next click take
                                        // the Upload branch. btnCancelUploadLH becomes visible at
                                        // the same time.
                                        btnbrowse_new_background.Text = "Upload";
                                        btnCancelUploadLH.Visible = true;
                                    }
                                }
                                else
                                {
                                    MyBox.Show("Error: " + fiBackground.Name + " cannot be found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            txtupload_new_background.Enabled = false;
                        }
                    }
                    else    // login failed
                    {
                        string sLoginError = rennovio.GetErrorMessage();
                        MyBox.Show("There was problem logging in: " + sLoginError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                        txtUser.Focus();
                    }
                }
            }
            else if (btnbrowse_new_background.Text == "Upload")
            {
                // upload the file
                string sFileToUpload = txtupload_new_background.Text;
                string sFileExtension = System.IO.Path.GetExtension(sFileToUpload);
                FileInfo fiBackground = new FileInfo(sFileToUpload);
                if (fiBackground.Exists)
                {
                    string sPdfPath = txtupload_new_background.Text;
                    // checkPDFSize decides whether the file is sent. The message on failure states
                    // the rule as A4 size in portrait orientation.
                    PDFSplitter pdfChecker = new PDFSplitter(sPdfPath);
                    bool bSizeValid = pdfChecker.checkPDFSize(sPdfPath);

                    if (bSizeValid)
                    {
                        // UpdateBackground is called without a fresh Login in this branch. It
                        // relies on the login done during Browse.
                        bool bUploaded = rennovio.UpdateBackground(sFileToUpload);

                        if (bUploaded)
                        {
                            txtupload_new_background.Text = "";
                            btnbrowse_new_background.Text = "Browse";
                            btnCancelUploadLH.Visible = false;
                            // The load button is offered as Refresh only when the stored list has
                            // been loaded before (the combo is enabled). This also re-enables it
                            // after a successful load has disabled it.
                            if (cmbstored_backgrounds.Enabled)
                            {
                                btnload_backgrounds.Text = "Refresh";
                                btnload_backgrounds.Enabled = true;
                            }

                           DialogResult uploadedAndAttach = MyBox.Show("Background successfully uploaded to rennovio.\r\n\r\nWould you like to apply the uploaded letterhead to this mailing?", "Success", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                           if (uploadedAndAttach == DialogResult.Yes)
                           {
                               // The load handler is called directly. When its caption is Refresh,
                               // it keeps the current selection and reloads the list, which now
                               // includes the new file.
                               btnload_backgrounds_Click(btnload_backgrounds, e);
                               // The file's bare name is then set as the combo text, assuming the
                               // server lists the background under that name.
                               cmbstored_backgrounds.Text = fiBackground.Name;
                           }
                        }
                        else
                        {
                            string sUploadResult = rennovio.GetErrorMessage();
                            MyBox.Show("There was a problem uploading your file: " + sUploadResult, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                        }
                    }
                    else
                    {
                        MyBox.Show("Upload was unsuccessful. Background files are required to be A4 Size and Portrait Orientation.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                    }
                }
                else
                {
                    // When the file is gone, the box is cleared and the caption reset, so the next
                    // click starts again from Browse.
                    txtupload_new_background.Text = "";
                    btnbrowse_new_background.Text = "Browse";
                    MyBox.Show("Error: " + fiBackground.Name + " cannot be found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                }
            }
        }

        /// <summary>
        /// Fills cmbstored_backgrounds from the server. "Load" builds the list for the first time,
        /// and "Refresh" rebuilds it while trying to keep the current choice.
        /// </summary>
        private void btnload_backgrounds_Click(object sender, EventArgs e)
        {
            string sPreviousLetterhead = "";

            if (btnload_backgrounds.Text == "Refresh")
            {
                if (cmbstored_backgrounds.SelectedItem != null)
                {
                    sPreviousLetterhead = cmbstored_backgrounds.SelectedItem.ToString();
                }
                // Items are cleared before the credential check. If the check or the login then
                // fails, the list stays empty until a later load.
                cmbstored_backgrounds.Items.Clear();    // refreshing so clear existing items
            }

            // before anything else, call login to rennovio with the supplied username and password.  Response is success, tells you who you are logged in as is successful, failed, or invalid
            string sUsername = txtUser.Text;
            string sPassword = txtPass.Text;

            DialogResult newAccount;

            if (sUsername == "" || sUsername == "Username" || sPassword == "" || sPassword == "Password")   // guard against
            {
                newAccount = MyBox.Show("Please ensure that you have entered your username and password.\n\nDo you need to create an account?", "Login Required", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                if (newAccount == DialogResult.Yes)
                {
                    Main_Form new_acc = new Main_Form("stage1");
                    new_acc.ShowDialog();
                }
                else
                {
                    txtUser.Focus();
                }
            }
            else
            {
                // before anything else, call login to rennovio with the supplied username and password.  Response is success, tells you who you are logged in as is successful, failed, or invalid
                bool bLoginSucceeded = rennovio.Login(txtUser.Text, txtPass.Text);
                if (bLoginSucceeded)
                {
                    cmbstored_backgrounds.Enabled = true;
                    string sBackgrounds = "";
                    // ListBackgrounds returns success as a bool and the names through the out
                    // string. The names are separated by '?'.
                    bool bResult = rennovio.ListBackgrounds(out sBackgrounds);
                    if (bResult)
                    {
                        List<string> myList = new List<string>(sBackgrounds.Split('?'));
                        // Splitting an empty string gives one empty element, so an empty reply is
                        // shown as "No backgrounds stored". For example, "a.pdf?b.pdf" gives the
                        // items "Please select", "a.pdf", "b.pdf".
                        if (myList.Count > 0 && myList[0] != null && myList[0] != "")
                        {
                            int iCount = myList.Count;
                            cmbstored_backgrounds.Items.Add("Please select");
                            for (int i = 0; i < iCount; i++)
                            {
                                cmbstored_backgrounds.Items.Add(myList[i]);
                            }
                            // The choice is made in this order: the item selected before a
                            // refresh, then proxy[5] when it is not empty, then the "Please
                            // select" entry.
                            if (sPreviousLetterhead.Length > 0)    // note the assumption here is that the file you are reloading still exists on the server
                            {
                                cmbstored_backgrounds.SelectedItem = sPreviousLetterhead;
                            }
                            else
                            {
                                if (proxy[5] != "")
                                {
                                    cmbstored_backgrounds.SelectedItem = proxy[5];
                                }
                                else
                                {
                                    cmbstored_backgrounds.SelectedItem = "Please select";
                                }
                            }

                            // The button is disabled after a successful load. Only a later
                            // successful upload turns it back on, as Refresh.
                            btnload_backgrounds.Enabled = false;
                            if (btnload_backgrounds.Text == "Refresh")
                            {
                                btnload_backgrounds.Text = "Load";
                            }
                        }
                        else
                        {
                            // The list is cleared again so that the single placeholder entry is
                            // the only item.
                            cmbstored_backgrounds.Items.Clear();
                            cmbstored_backgrounds.Items.Add("No backgrounds stored");
                            cmbstored_backgrounds.SelectedItem = "No backgrounds stored";
                            if (btnload_backgrounds.Text == "Refresh")
                            {
                                btnload_backgrounds.Text = "Load";
                            }
                        }
                    }
                    else    // background not found
                    {
                        // When listing fails, the server's error text is shown. A Refresh caption
                        // is put back to Load.
                        string sUploadResult = rennovio.GetErrorMessage();
                        MyBox.Show("There was a problem accessing your stored letterheads: " + sUploadResult, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                        if (btnload_backgrounds.Text == "Refresh")
                        {
                            btnload_backgrounds.Text = "Load";
                        }
                        txtUser.Focus();
                    }
                }
                else    // login failed
                {
                    string sLoginError = rennovio.GetErrorMessage();
                    MyBox.Show("There was problem logging in: " + sLoginError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                    if (btnload_backgrounds.Text == "Refresh")
                    {
                        btnload_backgrounds.Text = "Load";
                    }
                    txtUser.Focus();
                }
            }
        }


        private void pnl_holding_Paint(object sender, PaintEventArgs e)
        {
            //draw a border of silver on all four sides instead of standard border...
            pnl_holding_border();
        }

        /// <summary>
        /// Draws a 2-pixel silver frame on pnl_holding at a fixed width of 770 and the panel's
        /// current height, then frames the preview picture. The Paint handler calls it on every
        /// repaint, so the frame is redrawn whenever the panel is.
        /// </summary>
        private void pnl_holding_border()
        {
            using (Graphics g = pnl_holding.CreateGraphics())
            {
                Pen p = new Pen(Color.Silver, 2);
                g.DrawRectangle(p, 0, 0, 770, pnl_holding.Height);
                p.Dispose();

                pctPreview_Border();
            }
        }

        private void pctPreview_Border()
        {
            using (Graphics g = pctPreview.CreateGraphics())
            {
                Pen p = new Pen(Color.Silver, 2);
                // The preview frame uses the picture box's own width and height, unlike the fixed
                // width used for pnl_holding.
                g.DrawRectangle(p, 0, 0, pctPreview.Width, pctPreview.Height);
                p.Dispose();
            }
        }

        /// <summary>
        /// The security panel and its background image are shown only while the pointer is over the
        /// lock icon. They are hidden again on MouseLeave.
        /// </summary>
        private void pct_lock_MouseEnter(object sender, EventArgs e)
        {
            pnl_secruity.Visible = true;

            pctsecruitybg2.Visible = true;
        }

        private void pct_lock_MouseLeave(object sender, EventArgs e)
        {
            pnl_secruity.Visible = false;

            pctsecruitybg2.Visible = false;
        }

        // Altatec specific procedures
        private void addNoteToAltatec(string patientID)
        {
            // bloggedInAltatec gates everything here. When it is false, no record is attempted and
            // only an error note is added for the patient.
            if (bloggedInAltatec)
            {
                if (bSuccessUserDetails)
                {
                    // altatecFileRecord reports failure through its bool. altatec_error is read
                    // only after a failed call, to add detail to the note.
                    bool bReturn = altatecFileRecord(patientID);
                    if (!bReturn)
                    {
                        // altatec_error is appended only when it holds text, so the note never
                        // ends with a trailing ": ".
                        addErrorToAltatecWithID(patientID, " - Error occurred during creating the file for posting to the Altatec system" + (altatec_error == null || altatec_error == "" ? "" : ": " + altatec_error));
                    }
                }
                else
                {
                   // This runs only when bSuccessUserDetails is false. The code relies on
                   // altatecGetCurrentUser to set that flag, so later calls skip this lookup.
                   bool bReturn = altatecGetCurrentUser();

                   if (bReturn)
                   {
                       bool bReturn2 = altatecFileRecord(patientID);
                       if (!bReturn2)
                       {
                           addErrorToAltatecWithID(patientID, " - Error occurred during creating the file for posting to the Altatec system" + (altatec_error == null || altatec_error == "" ? "" : ": " + altatec_error));
                       }
                   }
                   else
                   {
                       // If the user lookup fails, no record is attempted and a separate error
                       // note is added for the same patient ID.
                       addErrorToAltatecWithID(patientID, " - Unable to access required current system user information");
                   }
                }
            }
            else
            {
                addErrorToAltatecWithID(patientID, " - User not logged in when attempting to create the file for posting to the Altatec system");
            }
        }
    }
}
