/*
 * Shows the available printers two at a time, in a left slot (picImage, picLogo) and a right slot
 * (picImage2, picLogo2), and runs the chosen printer's Windows command with the checked file names
 * as arguments. The printer list is fetched from PrinterRepo into a static field on the first Load
 * and painted by paintPrinters. Index names the printer in the right slot, so the left slot is
 * Index - 1, and the next and previous buttons slide this pair by one printer. Clicking a logo
 * gathers the checked files and runs that printer's command. If the command throws, the user can
 * pick the program by hand or go back to the file list.
 */
using gallatro.Models;
using gallatro.Utils;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace gallatro
{
    public partial class PrinterComp : UserControl
    {
        private User user;
        /// <summary>
        /// Static, so every instance shares one list for the life of the process; once set, later
        /// loads reuse it instead of asking PrinterRepo again.
        /// </summary>
        private static List<Printer> printers;
        /// <summary>
        /// Position of the printer in the right slot; handlers use Index - 1 for the left slot.
        /// </summary>
        private int Index = 0;
        /// <summary>
        /// Marks that this instance fetched the list; together with the null check on printers, the
        /// fetch runs only while the shared list is still unset.
        /// </summary>
        private bool IsLoaded = false;
        /// <summary>
        /// File list view this control goes back to on exit, or when the user declines to choose a
        /// program path.
        /// </summary>
        private FilesComp fileComp;
        /// <summary>
        /// Created once and reused each time the manual path picker is shown.
        /// </summary>
        private OpenFileDialog fileDialog;

        public PrinterComp(FilesComp fileComp)
        {
            this.fileComp = fileComp;
            user = UserRepo.Instance.Get();
            InitializeComponent();
            fileDialog = new OpenFileDialog();
            // Clears the images set in InitializeComponent, so the slots stay blank until
            // paintPrinters fills them from printer data.
            picImage.Image = null;
            picLogo.Image = null;
            picImage2.Image = null;
            picLogo2.Image = null;
        }

        private void picExit_Click(object sender, EventArgs e)
        {
            // The file view is activated before this control hides, so it is the one brought
            // forward.
            fileComp.Activate();
            Hide();
        }

        private async void PrinterComp_Load(object sender, EventArgs e)
        {
            this.UseWaitCursor = true;
            picImage.UseWaitCursor = true;
            if (!IsLoaded && printers == null)
            {
                IsLoaded = true;
                printers = PrinterRepo.Instance.GetAll();
            }
            // With two or fewer printers both fit on screen and there is nothing to page to;
            // btnPrev already starts hidden from InitializeComponent.
            if (printers != null && printers.Count <= 2)
            {
                btnNext.Hide();
            }
            paintPrinters(printers);
            this.UseWaitCursor = false;
            picImage.UseWaitCursor = false;
        }

        private void paintPrinters(List<Printer> printers)
        {
            picImage.Image = null;
            picLogo.Image = null;
            picImage2.Image = null;
            picLogo2.Image = null;
            picImage.UseWaitCursor = true;
            picImage2.UseWaitCursor = true;
            // Index points at the right-hand slot, which stays empty and unclickable with exactly
            // one printer.
            Index = 1;
            // With one printer the right logo is disabled, so a click cannot reach printers[1]; if
            // a second printer has a logo, the loop below replaces this with that printer's
            // IsEnabled.
            picLogo2.Enabled = printers.Count > 1;
            // Paints at most the first two printers: i = 0 goes to the left slot, i = 1 to the
            // right. A printer with no ImageFile or LogoFile leaves that picture blank, since it
            // was cleared above.
            for (int i = 0; i < 2 && i < printers.Count; i++)
            {
                if (printers[i].ImageFile != null)
                {
                    if (i % 2 == 0)
                    {
                        // The local copy is loaded, and the second argument is true for a disabled
                        // printer; Enabled mirrors IsEnabled so a disabled printer's pictures take
                        // no clicks.
                        picImage.Image = Util.Instance.GetImageFromFile(printers[i].ImageFileLocal, !printers[i].IsEnabled);
                        picImage.Enabled = printers[i].IsEnabled;
                    }
                    else
                    {
                        picImage2.Image = Util.Instance.GetImageFromFile(printers[i].ImageFileLocal, !printers[i].IsEnabled);
                        picImage2.Enabled = printers[i].IsEnabled;
                    }
                }
                if (printers[i].LogoFile != null)
                {
                    if (i % 2 == 0)
                    {
                        picLogo.Image = Util.Instance.GetImageFromFile(printers[i].LogoFileLocal, !printers[i].IsEnabled);
                        picLogo.Enabled = printers[i].IsEnabled;
                    }
                    else
                    {
                        picLogo2.Image = Util.Instance.GetImageFromFile(printers[i].LogoFileLocal, !printers[i].IsEnabled);
                        picLogo2.Enabled = printers[i].IsEnabled;
                    }
                }

                // Cleared and refreshed after each printer, so the first slot is drawn before the
                // second loads.
                picImage.UseWaitCursor = false;
                picImage2.UseWaitCursor = false;
                Refresh();
            }
        }

        /// <summary>
        /// Same one-printer shift as btnNext_Click, but loads from the ImageFile and LogoFile URLs,
        /// does not clear old images first and leaves Enabled as it was, and shows or hides picNext
        /// and picPrev.
        /// </summary>
        private void picNext_Click(object sender, EventArgs e)
        {
            if (printers.Count < Index)
            {
                return;
            }
            this.UseWaitCursor = true;
            picImage.UseWaitCursor = true;
            Parent.UseWaitCursor = true;

            if (printers[Index].ImageFile != null)
            {
                picImage.Image = Util.Instance.GetImageFromUrl(printers[Index].ImageFile);
            }
            if (printers[Index].LogoFile != null)
            {
                picLogo.Image = Util.Instance.GetImageFromUrl(printers[Index].LogoFile);
            }
            Refresh();
            Index++;
            if (printers[Index].ImageFile != null)
            {
                picImage2.Image = Util.Instance.GetImageFromUrl(printers[Index].ImageFile);
            }
            if (printers[Index].LogoFile != null)
            {
                picLogo2.Image = Util.Instance.GetImageFromUrl(printers[Index].LogoFile);
            }
            Refresh();
            // When the right slot holds the last printer there is nothing further, so next is
            // hidden.
            if (printers.Count == Index + 1)
                picNext.Hide();
            if (Index > 0)
                picPrev.Show();
            this.UseWaitCursor = false;
            Parent.UseWaitCursor = false;
            picImage.UseWaitCursor = false;
        }

        /// <summary>
        /// Steps Index back by one, clamped at 0, and reloads only the left slot from the URLs of
        /// printers[Index].
        /// </summary>
        private void picPrev_Click(object sender, EventArgs e)
        {
            picImage.UseWaitCursor = true;
            this.UseWaitCursor = true;
            Parent.UseWaitCursor = true;
            Index--;
            if (Index < 0)
            {
                Index = 0;
            }
            if (printers[Index].ImageFile != null)
            {
                picImage.Image = Util.Instance.GetImageFromUrl(printers[Index].ImageFile);
            }
            if (printers[Index].LogoFile != null)
            {
                picLogo.Image = Util.Instance.GetImageFromUrl(printers[Index].LogoFile);
            }
            Refresh();
            if (printers.Count > Index + 1)
                picNext.Show();
            if (Index <= 0)
                picPrev.Hide();
            this.UseWaitCursor = false;
            Parent.UseWaitCursor = false;
            picImage.UseWaitCursor = false;
        }

        /// <summary>
        /// Builds the same argument string as GetArgs and runs the command of printers[Index]
        /// directly, so an exception from Command.SendToPrint is not caught here and no manual path
        /// is offered.
        /// </summary>
        private void lblPrint_Click(object sender, EventArgs e)
        {
            string? args = "";
            this.UseWaitCursor = true;

            List<Models.File>? files = FileRepo.Instance.GetAll();
            for (int i = 0; i < files.Count; i++)
            {
                if (files[i].Checked && files[i].Name != "")
                {
                    args += " \"" + files[i].Name + "\"";
                }
            }

            // A null, empty or whitespace-only command skips printing with no message.
            if (printers[Index].CommandWin != null && printers[Index].CommandWin.Trim() != "")
            {
                Command.Instance.SendToPrint(printers[Index].CommandWin.Trim(), args);
            }

            this.UseWaitCursor = false;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Disabled while the command runs so a second click cannot start another; enabled
            // again at the end.
            btnPrint.Enabled = false;
            string? args = "";
            this.UseWaitCursor = true;
            Parent.UseWaitCursor = true;

            List<Models.File>? files = FileRepo.Instance.GetAll();
            for (int i = 0; i < files.Count; i++)
            {
                if (files[i].Checked && files[i].Name != "")
                {
                    args += " \"" + files[i].Name + "\"";
                }
            }

            if (printers[Index].CommandWin != null && printers[Index].CommandWin.Trim() != "")
            {
                SendToPrint(printers[Index].CommandWin.Trim(), args, printers[Index].Name);
            }

            this.UseWaitCursor = false;
            Parent.UseWaitCursor = false;
            btnPrint.Enabled = true;
        }

        /// <summary>
        /// Runs the command; on any exception it logs to the console and passes the printer name
        /// and the same arguments to OpenFileSelection.
        /// </summary>
        private void SendToPrint(string? command, string? args, string? name)
        {
            try
            {
                Command.Instance.SendToPrint(command, args);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                OpenFileSelection(name, args);
            }
            btnPrint.Enabled = true;
        }

        private void OpenFileSelection(string? name, string? args)
        {
            // Only Yes or No can come back from this box, so one of the two branches below always
            // runs.
            DialogResult result = MessageBox.Show("Error accessing the printer software " + name + " in the default path! \n \n Do you wish to select the printer software path manually?", "Error Connecting to Printer!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                // The picked program is run with the same arguments but is not stored, so the next
                // print tries the printer's own command again.
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string file = fileDialog.FileName;
                        if (file != null && file != "")
                        {
                            Command.Instance.SendToPrint(file, args);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here is shown, and the user is not prompted again.
                        Console.WriteLine(ex);
                        MessageBox.Show(ex.Message, "Error Connecting to Printer!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (result == DialogResult.No)
            {
                // Declining leaves this control and returns to the file list.
                fileComp.Activate();
                Hide();
            }
        }

        /// <summary>
        /// Slides the pair right by one. With 3 printers and Index 1 (showing 0 and 1): the left
        /// slot gets printers[1], Index becomes 2, the right slot gets printers[2]; 3 == 2 + 1
        /// hides next and Index &gt; 0 shows previous.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (printers.Count < Index)
            {
                return;
            }
            this.UseWaitCursor = true;
            picImage.UseWaitCursor = true;
            Parent.UseWaitCursor = true;

            // Cleared first so a printer with no image or logo leaves its slot blank instead of
            // showing the previous printer's picture.
            picImage.Image = null;
            picLogo.Image = null;
            picImage2.Image = null;
            picLogo2.Image = null;


            if (printers[Index].ImageFile != null)
            {
                picImage.Image = Util.Instance.GetImageFromFile(printers[Index].ImageFileLocal, !printers[Index].IsEnabled);
                picImage.Enabled = printers[Index].IsEnabled;
            }
            if (printers[Index].LogoFile != null)
            {
                picLogo.Image = Util.Instance.GetImageFromFile(printers[Index].LogoFileLocal, !printers[Index].IsEnabled);
                picLogo.Enabled = printers[Index].IsEnabled;
            }
            Refresh();
            // Index moves to the printer that now fills the right slot.
            Index++;
            if (printers[Index].ImageFile != null)
            {
                picImage2.Image = Util.Instance.GetImageFromFile(printers[Index].ImageFileLocal, !printers[Index].IsEnabled);
                picImage2.Enabled = printers[Index].IsEnabled;
            }
            if (printers[Index].LogoFile != null)
            {
                picLogo2.Image = Util.Instance.GetImageFromFile(printers[Index].LogoFileLocal, !printers[Index].IsEnabled);
                picLogo2.Enabled = printers[Index].IsEnabled;
            }
            Refresh();

            if (printers.Count == Index + 1)
                btnNext.Hide();
            if (Index > 0)
                btnPrev.Show();
            this.UseWaitCursor = false;
            Parent.UseWaitCursor = false;
            picImage.UseWaitCursor = false;
        }

        /// <summary>
        /// Slides the pair left by one. From Index 2 (showing 1 and 2): the right slot gets
        /// printers[1], Index becomes 1, the left slot gets printers[0]; 3 &gt; 2 shows next, and
        /// Index &lt;= 1 hides previous because the first printer is on the left.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            picImage.UseWaitCursor = true;
            this.UseWaitCursor = true;
            Parent.UseWaitCursor = true;

            picImage.Image = null;
            picLogo.Image = null;
            picImage2.Image = null;
            picLogo2.Image = null;

            // The printer now on the left (Index - 1) moves to the right slot before Index drops.
            if (printers[Index - 1].ImageFile != null)
            {
                picImage2.Image = Util.Instance.GetImageFromFile(printers[Index - 1].ImageFileLocal, !printers[Index - 1].IsEnabled);
                picImage2.Enabled = printers[Index - 1].IsEnabled;
            }
            if (printers[Index - 1].LogoFile != null)
            {
                picLogo2.Image = Util.Instance.GetImageFromFile(printers[Index - 1].LogoFileLocal, !printers[Index - 1].IsEnabled);
                picLogo2.Enabled = printers[Index - 1].IsEnabled;
            }
            Index--;
            if (Index < 0)
            {
                Index = 0;
            }
            if (printers[Index - 1].ImageFile != null)
            {
                picImage.Image = Util.Instance.GetImageFromFile(printers[Index - 1].ImageFileLocal, !printers[Index - 1].IsEnabled);
                picImage.Enabled = printers[Index - 1].IsEnabled;
            }
            if (printers[Index - 1].LogoFile != null)
            {
                picLogo.Image = Util.Instance.GetImageFromFile(printers[Index - 1].LogoFileLocal, !printers[Index - 1].IsEnabled);
                picLogo.Enabled = printers[Index - 1].IsEnabled;
            }
            Refresh();
            // Next comes back whenever a printer exists past the right slot.
            if (printers.Count > Index + 1)
                btnNext.Show();
            if (Index <= 1)
                btnPrev.Hide();
            this.UseWaitCursor = false;
            Parent.UseWaitCursor = false;
            picImage.UseWaitCursor = false;
        }

        /// <summary>
        /// Prints with the printer in the left slot, Index - 1; the logo is disabled during the run
        /// so repeated clicks do not start the command twice.
        /// </summary>
        private void picLogo_Click(object sender, EventArgs e)
        {
            picLogo.Enabled = false;
            this.UseWaitCursor = true;
            Parent.UseWaitCursor = true;
            string? args = GetArgs();

            if (printers[Index - 1].CommandWin != null && printers[Index - 1].CommandWin.Trim() != "")
            {
                SendToPrint(printers[Index - 1].CommandWin.Trim(), args, printers[Index - 1].Name);
            }

            this.UseWaitCursor = false;
            Parent.UseWaitCursor = false;
            picLogo.Enabled = true;
        }

        /// <summary>
        /// Prints with the printer in the right slot, Index, and blocks repeated clicks the same
        /// way as picLogo_Click.
        /// </summary>
        private void picLogo2_Click(object sender, EventArgs e)
        {
            picLogo2.Enabled = false;
            this.UseWaitCursor = true;
            Parent.UseWaitCursor = true;

            string? args = GetArgs();

            // A null or blank command skips printing, and the logo is still enabled again below.
            if (printers[Index].CommandWin != null && printers[Index].CommandWin.Trim() != "")
            {
                SendToPrint(printers[Index].CommandWin.Trim(), args, printers[Index].Name);
            }

            this.UseWaitCursor = false;
            Parent.UseWaitCursor = false;
            picLogo2.Enabled = true;
        }

        /// <summary>
        /// Joins the names of checked files, each quoted and preceded by a space, so a name with
        /// spaces stays one argument. Unchecked files and empty names are skipped. For example,
        /// checked "a.stl" and "b.stl" give ' "a.stl" "b.stl"', and no checked files give "".
        /// </summary>
        private string GetArgs()
        {
            string? args = "";
            List<Models.File>? files = FileRepo.Instance.GetAll();
            for (int i = 0; i < files.Count; i++)
            {
                if (files[i].Checked && files[i].Name != "")
                {
                    args += " \"" + files[i].Name + "\"";
                }
            }
            return args;
        }
    }
}
