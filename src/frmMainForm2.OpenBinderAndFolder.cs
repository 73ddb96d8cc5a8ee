/*
 * Builds two decorative frames, a binder and a folder, by filling a tab page passed in by the
 * caller with a three-row, five-column TableLayoutPanel whose cells hold stretched background
 * images. The corner pieces sit in the outer columns, edge strips run between them, and a narrow
 * centre column divides two halves sized by percentage. Each method first styles the page and
 * mirrors its padding when Program.rightLeft is RightToLeft.Yes, then creates every frame piece as
 * a local, places each in a cell and sets the row and column sizes. Neither method returns a value
 * or stores a field, so these controls can be reached afterwards only through the page's Controls
 * collection. The binder handles right-to-left by swapping images after the cells are filled,
 * while the folder only picks right-to-left image variants for its right-hand column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;


namespace renlevik
{
    public partial class frmMainForm2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Makes tbpOpenBinder show a binder drawn from thirteen image pieces in a 3x5 grid. All
        /// pieces are locals, so any code that needs them later must look through
        /// tbpOpenBinder.Controls.
        /// </summary>
        private void CreateOpenBinder(Crownwood.DotNetMagic.Controls.TabPage tbpOpenBinder)
        {
            // The page's light grey shows through wherever a frame piece's image is transparent,
            // because every piece below has a Transparent BackColor.
            tbpOpenBinder.BackColor = Color.FromArgb(235, 234, 234);
            tbpOpenBinder.InactiveBackColor = Color.Empty;
            tbpOpenBinder.InactiveTextBackColor = Color.Empty;
            tbpOpenBinder.InactiveTextColor = Color.Empty;
            tbpOpenBinder.Location = new Point(0, 0);
            tbpOpenBinder.Margin = new Padding(10, 10, 10, 10);

            // The padding is mirrored by reading direction. Left to right gives 20 on the left and
            // 40 on the right, and right to left reverses this, so the wider gap is always on the
            // side where the frame's back edge goes.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                tbpOpenBinder.Padding = new Padding(40, 10, 20, 10);
            }
            else
            {
                tbpOpenBinder.Padding = new Padding(20, 10, 40, 10);
            }

            tbpOpenBinder.SelectBackColor = Color.Empty;
            tbpOpenBinder.SelectTextBackColor = Color.Empty;
            tbpOpenBinder.SelectTextColor = Color.Empty;
            // AutoSize is off and Dock is None, so the page keeps this explicit 1020x550 size
            // instead of growing or shrinking to fit its content.
            tbpOpenBinder.Size = new System.Drawing.Size(1020, 550);
            tbpOpenBinder.Dock = DockStyle.None;
            tbpOpenBinder.AutoSize = false;
            tbpOpenBinder.TabIndex = 9;
            tbpOpenBinder.ToolTip = "Page";

            TableLayoutPanel tlpBinderOpen = new TableLayoutPanel();

            // A page that already holds controls only triggers a message. Execution continues, so
            // calling this twice on the same page adds a second full table next to the first.
            if (tbpOpenBinder.Controls.Count > 0)
            {
                AIMsg.Show("są kontrolki");
            }

            // The table is attached before it is configured. It has no children yet, so setting
            // its properties afterwards still gives the final layout.
            tbpOpenBinder.Controls.Add(tlpBinderOpen);

            // Each piece stretches its image and uses Dock Fill, so the table cell decides its
            // real size. The Size values only record the intended layout: 35+447+105+319+44 = 950
            // wide and 34+503+33 = 570 tall.
            PictureBox pb_binderLeftTopCorner = new PictureBox();
            pb_binderLeftTopCorner.BackgroundImage = global::Personal_Archive.Properties.Resources.binderLeftTop;
            pb_binderLeftTopCorner.BackgroundImageLayout = ImageLayout.Stretch;
            pb_binderLeftTopCorner.Dock = DockStyle.Fill;
            pb_binderLeftTopCorner.Location = new Point(0, 0);
            pb_binderLeftTopCorner.Margin = new Padding(0);
            pb_binderLeftTopCorner.TabIndex = 0;
            pb_binderLeftTopCorner.TabStop = false;
            pb_binderLeftTopCorner.BackColor = Color.Transparent;

            PictureBox pb_binderLeft = new PictureBox();
            pb_binderLeft.BackgroundImage = global::Personal_Archive.Properties.Resources.binderLeft;
            pb_binderLeft.BackgroundImageLayout = ImageLayout.Stretch;
            pb_binderLeft.Dock = DockStyle.Fill;
            pb_binderLeft.Margin = new Padding(0);
            pb_binderLeft.Size = new Size(35, 503);
            pb_binderLeft.TabIndex = 1;
            pb_binderLeft.TabStop = false;
            pb_binderLeft.BackColor = Color.Transparent;

            PictureBox pb_binderLeftBottomCorner = new PictureBox();
            pb_binderLeftBottomCorner.BackgroundImage = global::Personal_Archive.Properties.Resources.binderLeftBottom;
            pb_binderLeftBottomCorner.BackgroundImageLayout = ImageLayout.Stretch;
            pb_binderLeftBottomCorner.Dock = DockStyle.Fill;
            pb_binderLeftBottomCorner.Margin = new Padding(0);
            pb_binderLeftBottomCorner.Size = new Size(35, 33);
            pb_binderLeftBottomCorner.TabIndex = 2;
            pb_binderLeftBottomCorner.TabStop = false;
            pb_binderLeftBottomCorner.BackColor = Color.Transparent;

            // The panels and the picture boxes do the same job here, drawing one stretched
            // background image. Only the panels get a Name, which lets code look them up by name.
            Panel panelLeftBottom = new Panel();
            panelLeftBottom.BackgroundImage = global::Personal_Archive.Properties.Resources.binderBottom1;
            panelLeftBottom.BackgroundImageLayout = ImageLayout.Stretch;
            panelLeftBottom.Dock = DockStyle.Fill;
            panelLeftBottom.Margin = new Padding(0);
            panelLeftBottom.Name = "panelLeftBottom";
            panelLeftBottom.Size = new Size(447, 33);
            panelLeftBottom.TabIndex = 3;
            panelLeftBottom.TabStop = false;
            panelLeftBottom.BackColor = Color.Transparent;

            Panel panelCenterBottom = new Panel();
            panelCenterBottom.BackgroundImage = global::Personal_Archive.Properties.Resources.binderCenterBottom2;
            panelCenterBottom.BackgroundImageLayout = ImageLayout.Stretch;
            panelCenterBottom.Dock = DockStyle.Fill;
            panelCenterBottom.Margin = new Padding(0);
            panelCenterBottom.Name = "panelCenterBottom";
            panelCenterBottom.Size = new Size(105, 33);
            panelCenterBottom.TabIndex = 4;
            panelCenterBottom.TabStop = false;
            panelCenterBottom.BackColor = Color.Transparent;

            PictureBox pbBinderCenter = new PictureBox();
            pbBinderCenter.BackgroundImage = global::Personal_Archive.Properties.Resources.binderCenter;
            pbBinderCenter.BackgroundImageLayout = ImageLayout.Stretch;
            pbBinderCenter.Dock = DockStyle.Fill;
            pbBinderCenter.Margin = new Padding(0);
            pbBinderCenter.Size = new Size(105, 503);
            pbBinderCenter.TabIndex = 5;
            pbBinderCenter.TabStop = false;
            pbBinderCenter.BackColor = Color.Transparent;

            Panel panelLeftTop = new Panel();
            panelLeftTop.BackgroundImage = global::Personal_Archive.Properties.Resources.binderTop;
            panelLeftTop.BackgroundImageLayout = ImageLayout.Stretch;
            panelLeftTop.Dock = DockStyle.Fill;
            panelLeftTop.Margin = new Padding(0);
            panelLeftTop.Size = new Size(447, 34);
            panelLeftTop.TabIndex = 6;
            panelLeftTop.TabStop = false;
            panelLeftTop.Name = "panelLeftTop";
            panelLeftTop.BackColor = Color.Transparent;

            Panel panelCenterTop = new Panel();
            panelCenterTop.BackgroundImage = global::Personal_Archive.Properties.Resources.binderCenterTop;
            panelCenterTop.BackgroundImageLayout = ImageLayout.Stretch;
            panelCenterTop.Dock = DockStyle.Fill;
            panelCenterTop.Margin = new Padding(0);
            panelCenterTop.Name = "panelCenterTop";
            panelCenterTop.Size = new Size(105, 34);
            panelCenterTop.TabIndex = 7;
            panelCenterTop.TabStop = false;
            // This is the only piece with a handler: clicking the top centre strip runs
            // pictureBox27_Click on this form.
            panelCenterTop.Click += new System.EventHandler(this.pictureBox27_Click);
            panelCenterTop.BackColor = Color.Transparent;

            Panel panelRightTop = new Panel();
            panelRightTop.BackgroundImage = global::Personal_Archive.Properties.Resources.binderTop2;
            panelRightTop.BackgroundImageLayout = ImageLayout.Stretch;
            panelRightTop.Dock = DockStyle.Fill;
            panelRightTop.Margin = new Padding(0);
            panelRightTop.Name = "panelRightTop";
            panelRightTop.Size = new Size(319, 34);
            panelRightTop.TabIndex = 8;
            panelRightTop.TabStop = false;
            panelRightTop.BackColor = Color.Transparent;

            PictureBox pbBinderBottom2 = new PictureBox();
            pbBinderBottom2.BackgroundImage = global::Personal_Archive.Properties.Resources.binderBottom2_;
            pbBinderBottom2.BackgroundImageLayout = ImageLayout.Stretch;
            pbBinderBottom2.Dock = DockStyle.Fill;
            pbBinderBottom2.Margin = new Padding(0);
            pbBinderBottom2.Size = new Size(319, 33);
            pbBinderBottom2.TabIndex = 9;
            pbBinderBottom2.TabStop = false;
            pbBinderBottom2.BackColor = Color.Transparent;

            // This piece has no Dock setting, unlike the other twelve. The table therefore
            // positions it by its default anchoring at its own 44x33 size instead of stretching it
            // to fill the bottom-right cell.
            PictureBox pictureBox40 = new PictureBox();
            pictureBox40.BackgroundImage = global::Personal_Archive.Properties.Resources.binderRightBottom;
            pictureBox40.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox40.Margin = new Padding(0);
            pictureBox40.Size = new Size(44, 33);
            pictureBox40.TabIndex = 10;
            pictureBox40.TabStop = false;
            pictureBox40.BackColor = Color.Transparent;

            PictureBox pictureBox41 = new PictureBox();
            pictureBox41.BackgroundImage = global::Personal_Archive.Properties.Resources.binderRight;
            pictureBox41.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox41.Dock = DockStyle.Fill;
            pictureBox41.Margin = new Padding(0);
            pictureBox41.Size = new Size(44, 503);
            pictureBox41.TabIndex = 11;
            pictureBox41.TabStop = false;
            pictureBox41.BackColor = Color.Transparent;

            PictureBox pictureBox42 = new PictureBox();
            pictureBox42.BackgroundImage = global::Personal_Archive.Properties.Resources.binderRightTop;
            pictureBox42.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox42.Dock = DockStyle.Fill;
            pictureBox42.Margin = new Padding(0);
            pictureBox42.Size = new Size(44, 34);
            pictureBox42.TabIndex = 12;
            pictureBox42.TabStop = false;
            pictureBox42.BackColor = Color.Transparent;

            tlpBinderOpen.BackgroundImageLayout = ImageLayout.None;
            tlpBinderOpen.BackColor = Color.Transparent;
            // There are three fixed columns of 28, 105 and 28 pixels, and two percentage columns
            // that share the rest in a 7:5 ratio. For a 1000-pixel-wide table, 1000-161 = 839
            // pixels remain, giving about 489 for column 1 and 350 for column 3.
            tlpBinderOpen.ColumnCount = 5;
            tlpBinderOpen.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 28F));
            tlpBinderOpen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 58.33339F));
            tlpBinderOpen.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
            tlpBinderOpen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 41.66661F));
            tlpBinderOpen.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 28F));
            // Controls.Add(control, column, row) puts each piece in a cell. Column 0 holds the
            // left corner, edge and corner. Columns 1 and 3 hold the top and bottom strips. Column
            // 2 holds the centre spine. Column 4 holds the right corner, edge and corner.
            tlpBinderOpen.Controls.Add(pb_binderLeftTopCorner, 0, 0);
            tlpBinderOpen.Controls.Add(pb_binderLeft, 0, 1);
            tlpBinderOpen.Controls.Add(pb_binderLeftBottomCorner, 0, 2);
            tlpBinderOpen.Controls.Add(panelLeftBottom, 1, 2);
            tlpBinderOpen.Controls.Add(panelCenterBottom, 2, 2);
            tlpBinderOpen.Controls.Add(pbBinderCenter, 2, 1);
            tlpBinderOpen.Controls.Add(panelLeftTop, 1, 0);
            tlpBinderOpen.Controls.Add(panelCenterTop, 2, 0);
            tlpBinderOpen.Controls.Add(panelRightTop, 3, 0);
            tlpBinderOpen.Controls.Add(pbBinderBottom2, 3, 2);
            tlpBinderOpen.Controls.Add(pictureBox40, 4, 2);
            tlpBinderOpen.Controls.Add(pictureBox41, 4, 1);
            tlpBinderOpen.Controls.Add(pictureBox42, 4, 0);
            // Dock Fill makes the table cover the page's client area inside its padding. The
            // Location and Size set next are replaced by the docking layout.
            tlpBinderOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpBinderOpen.Location = new System.Drawing.Point(20, 10);
            // The top and bottom rows are fixed at 34 and 33 pixels, and the middle row takes
            // whatever height is left. For a 570-pixel-tall table the middle row is 503, which
            // matches the edge pieces' declared height.
            tlpBinderOpen.RowCount = 3;
            tlpBinderOpen.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tlpBinderOpen.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBinderOpen.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            tlpBinderOpen.Size = new Size(1200, 570);
            tlpBinderOpen.Dock = DockStyle.Fill;
            tlpBinderOpen.TabIndex = 0;

            tbpOpenBinder.AutoScroll = false;

            // The right-to-left mirror keeps every control in its left-to-right cell and only
            // exchanges images between mirrored positions. It must run after the pieces are
            // created so that it overwrites their initial images.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                // The two long side strips trade images, so the spine-side edge appears on the
                // right.
                pb_binderLeft.BackgroundImage = Personal_Archive.Properties.Resources.binderRight;
                pictureBox41.BackgroundImage = Personal_Archive.Properties.Resources.binderLeft;
  
                // Each of the four corners takes the image of the corner directly opposite it
                // horizontally.
                pb_binderLeftTopCorner.BackgroundImage = Personal_Archive.Properties.Resources.binderRightTop;
                pb_binderLeftBottomCorner.BackgroundImage = Personal_Archive.Properties.Resources.binderRightBottom;
                pictureBox40.BackgroundImage = Personal_Archive.Properties.Resources.binderLeftBottom;
                pictureBox42.BackgroundImage = Personal_Archive.Properties.Resources.binderLeftTop;

                pbBinderBottom2.BackgroundImage = Personal_Archive.Properties.Resources.binderBottom2_;
                panelCenterBottom.BackgroundImage = Personal_Archive.Properties.Resources.binderCenterBottom2;
                // The two top strips trade images: column 3 gets binderTop and column 1 gets
                // binderTop2.
                panelRightTop.BackgroundImage = Personal_Archive.Properties.Resources.binderTop;
                panelLeftTop.BackgroundImage = Personal_Archive.Properties.Resources.binderTop2;

                // After these two assignments, the two bottom strips end up exchanged: column 1
                // shows binderBottom2_ and column 3 shows binderBottom1.
                panelLeftBottom.BackgroundImage = Personal_Archive.Properties.Resources.binderBottom2_;
                pbBinderBottom2.BackgroundImage = Personal_Archive.Properties.Resources.binderBottom1;
            }
        }

        /// <summary>
        /// Makes tabFolderOpen show a folder drawn from thirteen panels in a 3x5 grid, with a
        /// VerticalLabel in the right-hand strip. Unlike the binder, it does not check whether the
        /// page already has controls, and it mirrors only the right column's images.
        /// </summary>
        private void CreateOpenFolder(Crownwood.DotNetMagic.Controls.TabPage tabFolderOpen)
        {
            tabFolderOpen.BackColor = Color.FromArgb(235, 234, 234);
            tabFolderOpen.InactiveBackColor = Color.Empty;
            tabFolderOpen.InactiveTextBackColor = Color.Empty;
            tabFolderOpen.InactiveTextColor = Color.Empty;
            tabFolderOpen.Location = new Point(0, 0);
            tabFolderOpen.Margin = new Padding(10);

            // This uses the same mirrored padding as the binder, so both frames keep the wider gap
            // on the same side for a given direction.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                tabFolderOpen.Padding = new Padding(40, 10, 20, 10);
            }
            else
            {
                tabFolderOpen.Padding = new Padding(20, 10, 40, 10);
            }

            tabFolderOpen.SelectBackColor = Color.Empty;
            tabFolderOpen.SelectTextBackColor = Color.Empty;
            tabFolderOpen.SelectTextColor = Color.Empty;
            // This page is 40 pixels taller than the binder page (590 against 550), and it too
            // keeps a fixed size because AutoSize is off and Dock is None.
            tabFolderOpen.Size = new System.Drawing.Size(1020, 590);
            tabFolderOpen.AutoSize = false;
            tabFolderOpen.TabIndex = 9;
            tabFolderOpen.ToolTip = "Page";

            tabFolderOpen.AutoScroll = false;
            tabFolderOpen.Dock = DockStyle.None;

            TableLayoutPanel tlpFolderOpen = new TableLayoutPanel();
            // The table is attached empty and filled further down. Only its child pieces and
            // sizing are set later.
            tabFolderOpen.Controls.Add(tlpFolderOpen);


            // Like the binder pieces, every folder panel uses Dock Fill with a stretched image, so
            // the cell decides its real bounds. The Location and Size values trace a 950x570
            // layout with x at 0, 27, 446, 456 and 875, and y at 0, 29 and 542.
            Panel panelLeftTopCorner = new Panel();
            panelLeftTopCorner.BackgroundImage = global::Personal_Archive.Properties.Resources.folderLeftTopCorner;
            panelLeftTopCorner.BackgroundImageLayout = ImageLayout.Stretch;
            panelLeftTopCorner.Dock = DockStyle.Fill;
            panelLeftTopCorner.Location = new Point(0, 0);
            panelLeftTopCorner.Margin = new Padding(0);
            panelLeftTopCorner.Name = "panelFolderLeftTopCorner";
            panelLeftTopCorner.Size = new Size(27, 29);
            panelLeftTopCorner.TabIndex = 0;

            Panel panelLeftTop = new Panel();
            panelLeftTop.BackgroundImage = global::Personal_Archive.Properties.Resources.folderLeftTop;
            panelLeftTop.BackgroundImageLayout = ImageLayout.Stretch;
            panelLeftTop.Dock = DockStyle.Fill;
            panelLeftTop.Location = new Point(27, 0);
            panelLeftTop.Margin = new Padding(0);
            panelLeftTop.Name = "panelLeftTop";
            panelLeftTop.Size = new Size(419, 29);
            panelLeftTop.TabIndex = 1;

            Panel panelCenter = new Panel();
            panelCenter.BackgroundImage = global::Personal_Archive.Properties.Resources.folderCenter;
            panelCenter.BackgroundImageLayout = ImageLayout.Stretch;
            panelCenter.Dock = DockStyle.Fill;
            panelCenter.Location = new Point(446, 29);
            panelCenter.Margin = new Padding(0);
            panelCenter.Name = "panelFolderCenter";
            panelCenter.Size = new Size(10, 513);
            panelCenter.TabIndex = 2;

            Panel panelLeftBottomCorner = new Panel();
            panelLeftBottomCorner.BackgroundImage = global::Personal_Archive.Properties.Resources.folderLeftBottomCorner;
            panelLeftBottomCorner.BackgroundImageLayout = ImageLayout.Stretch;
            panelLeftBottomCorner.Dock = DockStyle.Fill;
            panelLeftBottomCorner.Location = new Point(0, 542);
            panelLeftBottomCorner.Margin = new Padding(0);
            panelLeftBottomCorner.Name = "panelFolderLeftBottomCorner";
            panelLeftBottomCorner.Size = new Size(27, 28);
            panelLeftBottomCorner.TabIndex = 3;

            Panel panelLeft = new Panel();
            // The left strip uses the folderLeftRTL image in both directions, because no direction
            // check is made here.
            panelLeft.BackgroundImage = global::Personal_Archive.Properties.Resources.folderLeftRTL;
            panelLeft.BackgroundImageLayout = ImageLayout.Stretch;
            panelLeft.Dock = DockStyle.Fill;
            panelLeft.Location = new Point(0, 29);
            panelLeft.Margin = new Padding(0);
            panelLeft.Name = "panelFolderLeft";
            panelLeft.Size = new Size(27, 513);
            panelLeft.TabIndex = 4;

            Panel panelCenterTop = new Panel();
            panelCenterTop.BackgroundImage = global::Personal_Archive.Properties.Resources.folderCenterTop;
            panelCenterTop.BackgroundImageLayout = ImageLayout.Stretch;
            panelCenterTop.Dock = DockStyle.Fill;
            panelCenterTop.Location = new Point(446, 0);
            panelCenterTop.Margin = new Padding(0);
            panelCenterTop.Name = "panelFolderCenterTop";
            panelCenterTop.Size = new Size(10, 29);
            panelCenterTop.TabIndex = 5;


            Panel panelRightTop = new Panel();
            panelRightTop.BackgroundImage = global::Personal_Archive.Properties.Resources.folderRightTop;
            panelRightTop.BackgroundImageLayout = ImageLayout.Stretch;
            panelRightTop.Dock = DockStyle.Fill;
            panelRightTop.Location = new Point(456, 0);
            panelRightTop.Margin = new Padding(0);
            panelRightTop.Name = "panelRightTop";
            panelRightTop.Size = new Size(419, 29);
            panelRightTop.TabIndex = 10;

            Panel panelRight = new Panel();
            // The right strip is the only edge piece that changes with direction. Right to left
            // picks folderRightRTL, and any other value of Program.rightLeft picks folderRight.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                panelRight.BackgroundImage = global::Personal_Archive.Properties.Resources.folderRightRTL;
            }
            else
            {
                panelRight.BackgroundImage = global::Personal_Archive.Properties.Resources.folderRight;
            }
            panelRight.BackgroundImageLayout = ImageLayout.Stretch;
            panelRight.Dock = DockStyle.Fill;
            panelRight.Location = new Point(875, 29);
            panelRight.Margin = new Padding(0);
            panelRight.Name = "panelRight";
            panelRight.Size = new Size(75, 513);
            panelRight.TabIndex = 11;

            // This transparent holder is sized to the label, 36x153. Docking it lets the label sit
            // inside the right strip without filling the strip.
            Panel panelVerticalLabel = new Panel();
            panelVerticalLabel.BackColor = Color.Transparent;
            panelVerticalLabel.Size = new Size(36, 153);

            VerticalLabel lblVertical = new VerticalLabel();
            // The font size uses GraphicsUnit.Pixel, so the text stays 13 pixels tall whatever the
            // display's DPI.
            lblVertical.Font = new Font("Tahoma", 13F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(238)));
            lblVertical.ForeColor = Color.Black;
            lblVertical.BackColor = Color.Transparent;
            // The label is offset 25 pixels to the right inside a holder that is only 36 wide.
            // Only the part that falls within the holder's bounds is drawn.
            lblVertical.Location = new Point(25, 0);
            lblVertical.Name = "verticalLabel1";
            lblVertical.Size = new Size(36, 153);
            lblVertical.TabIndex = 9;
            // The label shows this fixed placeholder text unless other code changes it. Code that
            // does so has to find the label through the right strip's controls by the name
            // verticalLabel1.
            lblVertical.Text = "verticalLabel1";

            // Docking the holder to the bottom keeps the label pinned to the lower end of the
            // right strip as the middle row's height changes.
            panelRight.Controls.Add(panelVerticalLabel);
            panelVerticalLabel.Dock = DockStyle.Bottom;
            panelVerticalLabel.Controls.Add(lblVertical);


            Panel panelRightTopCorner = new Panel();

            // The top-right corner follows the same direction choice as the right strip, so the
            // two pieces stay visually matched.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                panelRightTopCorner.BackgroundImage = global::Personal_Archive.Properties.Resources.folderRightTopCornerRTL;
            }
            else
            {
                panelRightTopCorner.BackgroundImage = global::Personal_Archive.Properties.Resources.folderRightTopCorner;
            }
            panelRightTopCorner.BackgroundImageLayout = ImageLayout.Stretch;
            panelRightTopCorner.Dock = DockStyle.Fill;
            panelRightTopCorner.Location = new Point(875, 0);
            panelRightTopCorner.Margin = new Padding(0);
            panelRightTopCorner.Name = "panelFolderRightTopCorner";
            panelRightTopCorner.Size = new Size(75, 29);
            panelRightTopCorner.TabIndex = 12;

            Panel panelRightBottom = new Panel();
            panelRightBottom.BackgroundImage = global::Personal_Archive.Properties.Resources.folderRightBottom;
            panelRightBottom.BackgroundImageLayout = ImageLayout.Stretch;
            panelRightBottom.Dock = DockStyle.Fill;
            panelRightBottom.Location = new Point(456, 542);
            panelRightBottom.Margin = new Padding(0);
            panelRightBottom.Name = "panelRightBottom";
            panelRightBottom.Size = new Size(419, 28);
            panelRightBottom.TabIndex = 9;

            Panel panelLeftBottom = new Panel();
            panelLeftBottom.BackgroundImage = global::Personal_Archive.Properties.Resources.folderLeftBottom;
            panelLeftBottom.BackgroundImageLayout = ImageLayout.Stretch;
            panelLeftBottom.Dock = DockStyle.Fill;
            panelLeftBottom.Location = new Point(27, 542);
            panelLeftBottom.Margin = new Padding(0);
            panelLeftBottom.Name = "panelLeftBottom";
            panelLeftBottom.Size = new Size(419, 28);
            panelLeftBottom.TabIndex = 9;

            Panel panelCenterBottom = new Panel();
            panelCenterBottom.BackgroundImage = global::Personal_Archive.Properties.Resources.folderCenterBottom;
            panelCenterBottom.BackgroundImageLayout = ImageLayout.Stretch;
            panelCenterBottom.Dock = DockStyle.Fill;
            panelCenterBottom.Location = new Point(446, 542);
            panelCenterBottom.Margin = new Padding(0);
            panelCenterBottom.Name = "panelCenterBottom";
            panelCenterBottom.Size = new Size(10, 28);
            panelCenterBottom.TabIndex = 9;

            Panel panelRightBottomCorner = new Panel();
            panelRightBottomCorner.BackgroundImage = global::Personal_Archive.Properties.Resources.folderRightBottomCorner;
            panelRightBottomCorner.BackgroundImageLayout = ImageLayout.Stretch;
            panelRightBottomCorner.Dock = DockStyle.Fill;
            panelRightBottomCorner.Location = new Point(875, 542);
            panelRightBottomCorner.Margin = new Padding(0);
            panelRightBottomCorner.Name = "panelRightBottomCorner";
            panelRightBottomCorner.Size = new Size(75, 28);
            panelRightBottomCorner.TabIndex = 13;

            // There are three fixed columns of 27, 10 and 74 pixels, and two percentage columns in
            // a 7:5 ratio. For a 1000-pixel-wide table, 1000-111 = 889 pixels remain, giving about
            // 519 and 370. The 75-wide right pieces are stretched to fit the 74-pixel column.
            tlpFolderOpen.ColumnCount = 5;
            tlpFolderOpen.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tlpFolderOpen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 58.33339F));
            tlpFolderOpen.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tlpFolderOpen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 41.66661F));
            tlpFolderOpen.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 74F));
            // Cell placement follows the same pattern as the binder: column 0 and column 4 hold
            // the corners and side strips, columns 1 and 3 hold the top and bottom strips, and
            // column 2 holds the narrow centre. The order in which the pieces are added does not
            // affect where they appear.
            tlpFolderOpen.Controls.Add(panelRightBottomCorner, 4, 2);
            tlpFolderOpen.Controls.Add(panelRightTopCorner, 4, 0);
            tlpFolderOpen.Controls.Add(panelRight, 4, 1);
            tlpFolderOpen.Controls.Add(panelRightBottom, 3, 2);
            tlpFolderOpen.Controls.Add(panelLeftBottom, 1, 2);
            tlpFolderOpen.Controls.Add(panelCenterBottom, 2, 2);
            tlpFolderOpen.Controls.Add(panelLeftTopCorner, 0, 0);
            tlpFolderOpen.Controls.Add(panelLeftTop, 1, 0);
            tlpFolderOpen.Controls.Add(panelCenter, 2, 1);
            tlpFolderOpen.Controls.Add(panelLeftBottomCorner, 0, 2);
            tlpFolderOpen.Controls.Add(panelLeft, 0, 1);
            tlpFolderOpen.Controls.Add(panelCenterTop, 2, 0);
            tlpFolderOpen.Controls.Add(panelRightTop, 3, 0);
            // Dock Fill replaces the Location given next, so the table's bounds come from the
            // page's client area and its padding.
            tlpFolderOpen.Dock = DockStyle.Fill;
            tlpFolderOpen.Location = new Point(30, 10);
            tlpFolderOpen.Margin = new Padding(30, 10, 30, 10);
            // The panel names panelLeftTop, panelRightTop, panelLeftBottom and panelCenterBottom
            // are also used in the binder. Any lookup by name must therefore be limited to one
            // page's controls, or it may find the wrong frame's piece.
            tlpFolderOpen.Name = "tlpFolderOpen";
            // The top and bottom rows are fixed at 29 and 28 pixels, and the middle row fills the
            // rest. For a 570-pixel-tall table that leaves 513, which matches the side panels'
            // declared height and puts the bottom row at y = 542.
            tlpFolderOpen.RowCount = 3;
            tlpFolderOpen.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            tlpFolderOpen.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpFolderOpen.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpFolderOpen.TabIndex = 0;
        }
    }
}
