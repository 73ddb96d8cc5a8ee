/*
 * A four-step wizard form that either backs up the application database into an encrypted file or
 * restores it from one, depending on boolIsRestore, which the caller sets before the form loads.
 * Two tab controls move in step: tcBackupMain shows the content pages and tcBackupButton shows the
 * matching button rows, and every navigation handler sets both to the same index (0 file, 1
 * password, 2 start, 3 finish). Browse fills stringFileName, and in restore it also sets
 * boolIsPassword from the file's leading marker. The password handlers fill stringPassword. Start
 * then runs EncryptFile or DecryptFile, which stream the data through a 256-bit Rijndael key
 * derived from the password and a random salt, and append and check a SHA-256 hash of the
 * plaintext.
 */
using System;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;


namespace renlevik
{
	/// <summary>
	/// Built on the UI library's themed form; its visual style is set in the constructor after the
	/// designer code runs.
	/// </summary>
	public class BackupAndRestore : Crownwood.DotNetMagic.Forms.DotNetMagicForm
	{
		#region Variables

		/// <summary>
		/// Encrypted right after the plaintext length, so DecryptFile can compare it before writing
		/// any output; a mismatch there usually means the key, and so the password, differs.
		/// </summary>
		private const ulong FC_TAG = 18158797384510146255UL;
		/// <summary>
		/// 131072-byte chunk used in both directions; DecryptFile also splits the stored length by
		/// it, e.g. 300000 bytes gives 2 full reads and 37856 bytes of slack.
		/// </summary>
		private const int BUFFER_SIZE = 128 * 1024;
		/// <summary>
		/// Six plain ASCII bytes written unencrypted in front of password-protected backups; IsPass
		/// looks for them and DecryptFile skips their length.
		/// </summary>
		private static readonly byte[] PASS_TAG = Encoding.ASCII.GetBytes("IsPass");

		/// <summary>
		/// Read in Load and LoadLang, so it must be set after construction and before the form is
		/// shown.
		/// </summary>
		public bool				boolIsRestore					= false;

		/// <summary>
		/// In restore this comes from IsPass; in backup the radio button and confirm handlers set
		/// it. Start uses it to choose the header and the password.
		/// </summary>
		private bool			boolIsPassword					= false;
		/// <summary>
		/// Path picked in Browse: the backup target in backup mode, the source file in restore
		/// mode.
		/// </summary>
		private string			stringFileName;
		/// <summary>
		/// Filled only once the password input qualifies (restore: more than two characters;
		/// backup: the confirm box matches).
		/// </summary>
		private string			stringPassword;

		/// <summary>
		/// Read from the config database in Load; LoadFont applies it to the form and pages.
		/// </summary>
		private Font			fontFormFont;
		#endregion
		#region Controls

		private System.ComponentModel.IContainer components;
		private Crownwood.DotNetMagic.Controls.OfficeExtender dnmBackupExtender;
		private Crownwood.DotNetMagic.Controls.TabControl tcBackupMain;
		private Crownwood.DotNetMagic.Controls.TabControl tcBackupButton;
		private Crownwood.DotNetMagic.Controls.TabPage tabpageFile;
		private Crownwood.DotNetMagic.Controls.TabPage tabpageButtonFile;
		private TitleBar tbFolderTitle;
		private TextBox tbFolderTextBox;
		private Label lblFolderText;
		private PimpedButton bwsBrowseButton;
		private Crownwood.DotNetMagic.Controls.TabPage tabpagePassword;
		private Crownwood.DotNetMagic.Controls.TabPage tabpageButtonPassword;
		private TitleBar tbPasswordTitle;
		private TextBox tbConfirmPassword;
		private TextBox tbPassword;
		private Label lblConfirmPassword;
		private Label lblPassword;
		private RadioButton rbPassword;
		private RadioButton rbWithoutPassword;
		private Crownwood.DotNetMagic.Controls.TabPage tabpageMake;
		private Crownwood.DotNetMagic.Controls.TabPage tabpageButtonMake;
        private Crownwood.DotNetMagic.Controls.TabPage tabpageButtonEnd;
		private PimpedButton bwsFolderNext;
		private PimpedButton bwsPasswordCancel;
		private PimpedButton bwsPasswordNext;
		private PimpedButton bwsPasswordPrev;
		private PimpedButton bwsMakeCancel;
		private PimpedButton bwsMakePrev;
		private PimpedButton bwsMakeStart;
		private Label lblMakeLabel;
		private ProgressBar pbProgress;
		private TitleBar tbEndTitle;
		private OpenFileDialog ofdOpenFile;
		private SaveFileDialog sfdSaveFile;
        public PimpedButton bwsFolderCancel;
		private Crownwood.DotNetMagic.Controls.TabPage tabpageEnd;
        private PimpedButton bwsEndButton;
		private Label lblEnd;
		private System.Windows.Forms.ToolTip tooltipBackup;
		private TitleBar titlebarFinish;
		private SplitContainer scBackupAndRestore;
		#endregion
		#region Code

		/// <summary>
		/// Builds the controls first, because the style setter and every later handler work on the
		/// designer-created controls.
		/// </summary>
		public BackupAndRestore(string sFilePath)
		{
            InitializeComponent();
            this.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2007;
		}

		/// <summary>
		/// Runs once when the form is shown: it loads the font, localizes the text for the current
		/// mode and resets both tab controls to the first page, with Next locked until a file is
		/// picked.
		/// </summary>
		private void BackupAndRestore_Load(object sender, System.EventArgs e)
		{
            //Font
            this.fontFormFont = GetFont();

			//Load lang
			this.LoadLang();

			//Buttons disabled
			this.bwsFolderNext.Enabled				= false;
			// rbPassword starts checked in the designer, so Next waits until a valid password is
			// typed.
			this.bwsPasswordNext.Enabled			= false;			
			this.lblConfirmPassword.Enabled			= false;
			this.tbConfirmPassword.Enabled			= false;
			
			//Index setting	
			this.tcBackupMain.SelectedIndex			= 0;
			// Both tab controls must stay on the same index, or the buttons shown would not match
			// the page.
			this.tcBackupButton.SelectedIndex		= 0;
			
			//any change
			if(this.boolIsRestore == true)
			{
                // Only the Start button image differs by mode here; its text comes from LoadLang.
                this.bwsMakeStart.Image = Personal_Archive.Properties.Resources._24x24restore;
            }
		}
        /// <summary>
        /// Reads the first PARAMS row from the config database: column 0 is the family, column 1 an
        /// integer point size, and column 2 a style string matched by substring, so "Bold, Italic"
        /// gives Bold|Italic. A missing row or a size such as "8.25" makes this throw, because
        /// Convert.ToInt32 accepts only whole numbers.
        /// </summary>
        private Font GetFont()
        {
            DataBase dbFont = new DataBase(Program.AppDir + @"\config", DataBase.DataBaseType.config);
            dbFont.SelectRows("FONTNAME, FONTSIZE, FONTSTYLE", "PARAMS");

            FontStyle fontStyle = FontStyle.Regular;
            // Regular is zero, so OR-ing it in changes nothing; it only keeps the five checks
            // uniform.
            if (dbFont.dtTable.Rows[0].ItemArray[2].ToString().Contains("Regular") == true)
                fontStyle = fontStyle | FontStyle.Regular;
            if (dbFont.dtTable.Rows[0].ItemArray[2].ToString().Contains("Bold") == true)
                fontStyle = fontStyle | FontStyle.Bold;
            if (dbFont.dtTable.Rows[0].ItemArray[2].ToString().Contains("Italic") == true)
                fontStyle = fontStyle | FontStyle.Italic;
            if (dbFont.dtTable.Rows[0].ItemArray[2].ToString().Contains("Strikeout") == true)
                fontStyle = fontStyle | FontStyle.Strikeout;
            if (dbFont.dtTable.Rows[0].ItemArray[2].ToString().Contains("Underline") == true)
                fontStyle = fontStyle | FontStyle.Underline;

            string fname = dbFont.dtTable.Rows[0].ItemArray[0].ToString();
            int fsize = Convert.ToInt32(dbFont.dtTable.Rows[0].ItemArray[1].ToString());

            // The name and size are already copied into locals, so the database can be disposed
            // before the Font is built.
            dbFont.Dispose();
            dbFont = null;

            return new Font(fname, fsize, fontStyle);
        }
        /// <summary>
        /// Sets the font on the form, on both tab controls and on each of the eight tab pages.
        /// </summary>
        private void LoadFont()
        {
            this.Font = fontFormFont;

            this.tcBackupButton.Font = fontFormFont;
            this.tcBackupMain.Font = fontFormFont;

            this.tabpageFile.Font = fontFormFont;
            this.tabpageButtonFile.Font = fontFormFont;

            this.tabpagePassword.Font = fontFormFont;
            this.tabpageButtonPassword.Font = fontFormFont;

            this.tabpageMake.Font = fontFormFont;
            this.tabpageButtonMake.Font = fontFormFont;

            this.tabpageEnd.Font = fontFormFont;
            this.tabpageButtonEnd.Font = fontFormFont;
        }
		/// <summary>
		/// Each mode has its own language keys for the form caption, the page titles and the
		/// descriptive labels, which are looked up under the "BackupAndRestore" section. The keys
		/// are used exactly as they are written here and must match the language data. Button,
		/// radio and password labels are shared by both modes.
		/// </summary>
		private void LoadLang()
		{
			//Text
			if(this.boolIsRestore == true)
			{
                this.Text = DataLang.SelectLang("BackupAndRestore", "form_restore");
                this.tbFolderTitle.Text = DataLang.SelectLang("BackupAndRestore", "tbFolderTitle_restore");
                this.lblFolderText.Text = DataLang.SelectLang("BackupAndRestore", "lblFolderText_restore");
                this.tbPasswordTitle.Text = DataLang.SelectLang("BackupAndRestore", "tbPassowrdTitle_restore");
                this.tbEndTitle.Text = DataLang.SelectLang("BackupAndRestore", "tbEndTitle_restore");
                this.lblMakeLabel.Text = DataLang.SelectLang("BackupAndRestore", "lblMakeLabel_restore");
                this.lblEnd.Text = DataLang.SelectLang("BackupAndRestore", "lblEnd_restore");

			}
			else
			{
                this.Text = DataLang.SelectLang("BackupAndRestore", "form_backup");
                this.tbFolderTitle.Text = DataLang.SelectLang("BackupAndRestore", "tbFolderTitle_backup");
                this.lblFolderText.Text = DataLang.SelectLang("BackupAndRestore", "lblFolderText_backup");
                this.tbPasswordTitle.Text = DataLang.SelectLang("BackupAndRestore", "tbPassowrdTitle_backup");
                this.tbEndTitle.Text = DataLang.SelectLang("BackupAndRestore", "tbEndTitle_backup");
                this.lblMakeLabel.Text = DataLang.SelectLang("BackupAndRestore", "lblMakeLabel_backup");
                this.lblEnd.Text = DataLang.SelectLang("BackupAndRestore", "lblEnd_backup");
			}
			
            this.bwsBrowseButton.Text = DataLang.SelectLang("BackupAndRestore", "bwsBrowseButton");
            this.bwsFolderNext.Text = DataLang.SelectLang("BackupAndRestore", "bwsFolderNext");
            this.bwsFolderCancel.Text = DataLang.SelectLang("BackupAndRestore", "bwsFolderCancel");
            this.bwsPasswordPrev.Text = DataLang.SelectLang("BackupAndRestore", "bwsPasswordPrev");
            this.bwsPasswordNext.Text = DataLang.SelectLang("BackupAndRestore", "bwsPasswordNext");
            this.bwsPasswordCancel.Text = DataLang.SelectLang("BackupAndRestore", "bwsPasswordCancel");
            this.bwsMakePrev.Text = DataLang.SelectLang("BackupAndRestore", "bwsMakePrev");
            this.bwsMakeStart.Text = DataLang.SelectLang("BackupAndRestore", "bwsMakeStart");
            this.bwsMakeCancel.Text = DataLang.SelectLang("BackupAndRestore", "bwsMakeCancel");
            this.bwsEndButton.Text = DataLang.SelectLang("BackupAndRestore", "bwsEndButton");

            this.rbPassword.Text = DataLang.SelectLang("BackupAndRestore", "rbPassword");
            this.rbWithoutPassword.Text = DataLang.SelectLang("BackupAndRestore", "rbWithoutPassword");

            this.lblPassword.Text = DataLang.SelectLang("BackupAndRestore", "lblPassword");
            this.lblConfirmPassword.Text = DataLang.SelectLang("BackupAndRestore", "lblConfirmPassword");
		}

        #region Encrypt / Decrypt

        /// <summary>
        /// PasswordDeriveBytes runs SHA256 over the password and salt for 1000 iterations and takes
        /// 32 bytes as the 256-bit key. The same password and salt always give the same key, which
        /// is how DecryptFile rebuilds it from the salt stored in the file. The caller sets the IV.
        /// PKCS7 pads the last block to the 16-byte block size.
        /// </summary>
        private static SymmetricAlgorithm CreateRijndael(string password, byte[] salt)
        {
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, salt, "SHA256", 1000);

            SymmetricAlgorithm symmetricAlgo = Rijndael.Create();
            symmetricAlgo.KeySize = 256;
            symmetricAlgo.Key = pdb.GetBytes(32);
            symmetricAlgo.Padding = PaddingMode.PKCS7;

            return symmetricAlgo;
        }

        /// <summary>
        /// One shared cryptographic generator supplies both the IV and the salt for every
        /// EncryptFile call.
        /// </summary>
        static RandomNumberGenerator rand = new RNGCryptoServiceProvider();
        
        private static byte[] GenerateRandomBytes(int count)
        {
            byte[] rBytes = new byte[count];
            rand.GetBytes(rBytes);
            return rBytes;
        } 
        

        /// <summary>
        /// Used to compare the stored and recomputed hashes; differing lengths are unequal at once,
        /// otherwise it stops at the first differing byte.
        /// </summary>
        private static bool CheckByteArrays(byte[] b1, byte[] b2)
        {
            if (b1.Length == b2.Length)
            {
                // Only check arrays of the same length...
                for (int i = 0; i < b1.Length; i++)
                {
                    if (b1[i] != b2[i])
                    {
                        // Arrays are not equal
                        return false;
                    }
                }

                // arrays are equal (if we didn't return by now!)
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Public entry without a header; pair it with the DecryptFile overload that assumes header
        /// length 0.
        /// </summary>
        public static void EncryptFile(string inFile, string outFile, string password)
        {
            EncryptFile(inFile, outFile, password, new byte[0]);
        }

        /// <summary>
        /// Output layout: header bytes, 16-byte IV and 16-byte salt in the clear, then the
        /// ciphertext of [Int64 length][UInt64 FC_TAG][file data][32-byte SHA-256 of the data]. For
        /// example, a 100-byte input encrypts 8+8+100+32 = 148 bytes, which pad to 160, so the file
        /// is 16+16+160 = 192 bytes, or 198 with the six-byte tag header.
        /// </summary>
        private static void EncryptFile(string inFile, string outFile, string password, byte[] header)
        {
            using (FileStream fin = File.OpenRead(inFile), fout = File.Create(outFile))
            {
                long lSize = fin.Length; // the size of input file

                byte[] bin = new byte[BUFFER_SIZE]; // read file in chunks in bin
                int read = -1;      // number of bytes read each time
                int value = 0;

                // A fresh IV and salt per call mean encrypting the same file twice gives different
                // output; 16 bytes matches Rijndael's default 128-bit block.
                byte[] IV = GenerateRandomBytes(16);
                byte[] saltBytes = GenerateRandomBytes(16);
                SymmetricAlgorithm algorithm = CreateRijndael(password, saltBytes);

                // generate or load the initialization vector
                algorithm.IV = IV;

                // These are written to fout directly, before the CryptoStream wraps it, so they
                // stay readable for DecryptFile.
                fout.Write(header, 0, header.Length);
                fout.Write(IV, 0, IV.Length);
                fout.Write(saltBytes, 0, saltBytes.Length);

                // The hasher runs through a CryptoStream over Stream.Null: the bytes are discarded
                // and only the final hash is kept.
                HashAlgorithm hasher = SHA256.Create();
                using (CryptoStream encryptor = new CryptoStream(fout, algorithm.CreateEncryptor(), CryptoStreamMode.Write),

                    hashEncrypt = new CryptoStream(Stream.Null, hasher, CryptoStreamMode.Write))
                {
                    BinaryWriter bwEncrypt = new BinaryWriter(encryptor);

                    // Write total file length, then Tag, to check on decrypt.
                    bwEncrypt.Write(lSize);
                    // Length and tag make exactly one 16-byte block, and the stored length later
                    // tells DecryptFile where the real data ends inside the padding.
                    bwEncrypt.Write(FC_TAG);

                    // Each chunk goes to both the cipher and the hasher, so the hash covers
                    // exactly the plaintext file bytes.
                    while ((read = fin.Read(bin, 0, bin.Length)) != 0)
                    {
                        encryptor.Write(bin, 0, read);
                        hashEncrypt.Write(bin, 0, read);
                        value += read;
                    }

                    // need to flush the hasher
                    hashEncrypt.Flush();
                    // Closing the hash stream finalizes the hasher; hasher.Hash is only usable
                    // after this.
                    hashEncrypt.Close();

                    // append the hash ...
                    byte[] hash = hasher.Hash;
                    // The hash is appended inside the encrypted stream, so its 32 bytes sit
                    // between the data and the padding.
                    encryptor.Write(hash, 0, hash.Length);
                    encryptor.Flush();
                    // Closing the encryptor writes the final padded block and closes fout
                    // underneath it.
                    encryptor.Close();
                }
            }
        }

        /// <summary>
        /// Public entry for files with no header in front of the IV.
        /// </summary>
        public static void DecryptFile(string inFile, string outFile, string password)
        {
            DecryptFile(inFile, outFile, password, 0);
        }

        /// <summary>
        /// Mirrors EncryptFile: it skips headerLength bytes, reads the IV and salt, rebuilds the
        /// key, decrypts and reads the length and tag. It then copies exactly that many bytes to
        /// outFile while hashing them, and finally compares that hash with the 32 bytes stored
        /// after the data. A tag, hash or size mismatch throws CryptoHelpException.
        /// </summary>
        private static void DecryptFile(string inFile, string outFile, string password, int headerLength)
        {
            // Create the file stream. 
            using (FileStream fin = File.OpenRead(inFile))
            {
                long lSize = fin.Length; // the size of input file
                byte[] bin = new byte[BUFFER_SIZE]; // read file in chunks in bin
                int read = -1;      // number of bytes read each time
                int value = 0;
                int outValue = 0;

                // With the six-byte tag header, the IV is bytes 6–21 and the salt is bytes 22–37.
                fin.Position = headerLength;
                byte[] IV = new byte[16];
                fin.Read(IV, 0, 16);
                byte[] saltBytes = new byte[16];
                fin.Read(saltBytes, 0, 16);
                SymmetricAlgorithm algorithm = CreateRijndael(password, saltBytes);

                // generate or load the initialization vector
                algorithm.IV = IV;

                // File is padded to a multiple of block size with the size written at the head.
                value = 32; //256 bit key = 256/8 = 32 bytes
                long lFPos = -1;
                HashAlgorithm hasher = SHA256.Create();
                using (CryptoStream decryptor = new CryptoStream(fin, algorithm.CreateDecryptor(), CryptoStreamMode.Read),
                    hashDecrypt = new CryptoStream(Stream.Null, hasher, CryptoStreamMode.Write))
                {
                    // Read in total file size and tag first .. so we can ignore any junk at end of file
                    // i.e. we only write out lOrigSize bytes..
                    BinaryReader brDecrypt = new BinaryReader(decryptor);
                    // The stored plaintext length; the copy below uses it instead of
                    // end-of-stream, so the hash and padding are not copied into the output.
                    lFPos = brDecrypt.ReadInt64();
                    ulong ulTag = brDecrypt.ReadUInt64();

                    // Sanity check .. if tag is wrong, we probably used the wrong password
                    if (FC_TAG != ulTag)
                        throw new CryptoHelpException("File Corrupted!");

                    // outFile is created only after the tag check passes, so a wrong password
                    // throws before the existing file is truncated.
                    using (FileStream fout = File.Create(outFile))
                    {
                    // Splits the stored length into full-buffer reads plus a remainder, so the
                    // reads stop exactly before the trailing hash.
                    long numReads = lFPos / BUFFER_SIZE;
                    long slack = lFPos % BUFFER_SIZE;

                    for (int i = 0; i < numReads; ++i)
                    {
                        read = decryptor.Read(bin, 0, bin.Length);
                        fout.Write(bin, 0, read);
                        hashDecrypt.Write(bin, 0, read);
                        value += read;
                        outValue += read;
                    }
                    // Reads only the remaining bytes, leaving the hash unread in the decryptor for
                    // the comparison below.
                    if (slack > 0)
                    {
                        read = decryptor.Read(bin, 0, (int)slack);
                        fout.Write(bin, 0, read);
                        hashDecrypt.Write(bin, 0, read);
                        value += read;
                        outValue += read;
                    }
                    // need to flush the hasher
                    hashDecrypt.Flush();
                    // Finalizes the hash of everything written, before curHash is taken.
                    hashDecrypt.Close();

                    fout.Flush();
                    // The output is complete and closed before the hash check, so a hash mismatch
                    // throws after outFile has already been overwritten.
                    fout.Close();

                    byte[] curHash = hasher.Hash;
                    // HashSize is 256 bits, so 32 bytes.
                    byte[] fileHash = new byte[hasher.HashSize / 8];

                    // Read hash at end of the file (can't use the hash stream here as we'll get message size error)
                    read = decryptor.Read(fileHash, 0, fileHash.Length);
                    // A short read or any differing byte counts as corruption.
                    if (fileHash.Length != read || !CheckByteArrays(fileHash, curHash))
                    {
                        throw new CryptoHelpException("File Corrupted!");
                    }
                    }
                }

                // Secondary size check (should never happen as the tag is checked first)
                if (outValue != lFPos)
                {
                    // outValue counts the bytes actually written and must equal the length stored
                    // inside the encrypted stream.
                    throw new CryptoHelpException("File Sizes don't match!");
                }
            }
        } 
        #endregion

        /// <summary>
        /// Restore without a password skips to the start page. Restore with a password shows the
        /// password page with only one enabled box, since no confirmation or choice is needed.
        /// Backup always goes to the password page.
        /// </summary>
        private void bwsFolderNext_Click(object sender, System.EventArgs e)
		{
			if(this.boolIsRestore == true && this.boolIsPassword == false)
			{
				this.tcBackupMain.SelectedIndex	  = 2;
				this.tcBackupButton.SelectedIndex = 2;
			}
			else if(this.boolIsRestore == true && this.boolIsPassword == true)
			{
                this.rbPassword.Visible = false;
				this.rbWithoutPassword.Visible = false;
				this.lblConfirmPassword.Visible = false;
				this.tbConfirmPassword.Visible = false;
				this.lblPassword.Enabled = true;
				this.tbPassword.Enabled = true;
				this.tcBackupMain.SelectedIndex = 1;
				this.tcBackupButton.SelectedIndex = 1;
            }
            else
			{
                this.tcBackupMain.SelectedIndex = 1;
				this.tcBackupButton.SelectedIndex = 1;
            }
		}

		/// <summary>
		/// Back to the file page; both tab controls move together.
		/// </summary>
		private void bwsPasswordPrev_Click(object sender, System.EventArgs e)
		{
			this.tcBackupMain.SelectedIndex = 0;
			this.tcBackupButton.SelectedIndex = 0;
		}

		/// <summary>
		/// Reached only once bwsPasswordNext has been enabled by the password handlers.
		/// </summary>
		private void bwsPasswordNext_Click(object sender, System.EventArgs e)
		{
			this.tcBackupMain.SelectedIndex = 2;
			this.tcBackupButton.SelectedIndex = 2;
		}

		/// <summary>
		/// Restore picks an existing file and checks whether it carries the password marker; backup
		/// picks a save location. Next unlocks only after the dialog returns OK.
		/// </summary>
		private void bwsBrowseButton_Click(object sender, System.EventArgs e)
		{

			if(this.boolIsRestore == true)
			{
				if(this.ofdOpenFile.ShowDialog() == DialogResult.OK)
				{
					this.stringFileName = this.ofdOpenFile.FileName;
					this.tbFolderTextBox.Text = this.stringFileName;
					this.bwsFolderNext.Enabled = true;
					this.boolIsPassword = this.IsPass(this.stringFileName);
				}
            }
            else
            {
                if (this.sfdSaveFile.ShowDialog() == DialogResult.OK)
                {
                    this.stringFileName = this.sfdSaveFile.FileName;
                    this.tbFolderTextBox.Text = this.stringFileName;
                    this.bwsFolderNext.Enabled = true;
                }
            }
		}

		/// <summary>
		/// Reads the whole file into memory and compares its first six bytes, as characters, with
		/// PASS_TAG. If the file cannot be opened, an error is shown and logged, and it counts as
		/// unprotected.
		/// </summary>
		private bool IsPass(string stringFileName)
		{
			FileStream streamFile;
			try
			{
				streamFile = new FileStream(stringFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			}
			catch(Exception ex)
			{
				AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTOPENFILE"), AIMsg.AIMsgButtons.Ok);
				LogManager.Write(ex);
				return false;
			}
			// The buffer is the full file length even though only the leading six bytes are
			// examined.
			byte[] byteData = new byte[streamFile.Length];
			try
			{
                streamFile.Read(byteData, 0, Convert.ToInt32(streamFile.Length));
			}
			catch(Exception ex)
			{
				AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTOPENFILE"), AIMsg.AIMsgButtons.Ok);
				LogManager.Write(ex);
			}
			finally
			{
				streamFile.Dispose();
				streamFile.Close();
				streamFile = null;
			}

			String file = "";
			for(int i = 0; i < PASS_TAG.Length; i++)
			{
				file += Convert.ToChar(byteData[i]).ToString();
				// Shorter prefixes can never equal the six-character tag, so only a full match
				// returns true.
				if(file == Encoding.ASCII.GetString(PASS_TAG))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Unchecked means "without password": the fields are cleared and disabled and Next is
		/// allowed at once. Checked re-enables only the first password box; the confirm box waits
		/// for tbPassword_TextChanged.
		/// </summary>
		private void rbPassword_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.rbPassword.Checked == false)
			{
				this.lblPassword.Enabled		= false;
				this.lblConfirmPassword.Enabled = false;
				this.tbPassword.Enabled			= false;
				this.tbConfirmPassword.Enabled	= false;

				this.tbPassword.Text			= "";
				this.tbConfirmPassword.Text		= "";

				this.boolIsPassword				= false;
				this.bwsPasswordNext.Enabled	= true;
			}
			else
			{
				this.lblPassword.Enabled		= true;
				this.lblConfirmPassword.Enabled = true;
				this.tbPassword.Enabled			= true;
				this.tbConfirmPassword.Enabled	= false;

				this.boolIsPassword				= true;
				this.bwsPasswordNext.Enabled	= false;
			}
		}

		/// <summary>
		/// Every edit locks Next first; three or more characters unlock the confirm box. Restore
		/// takes the password directly. Backup re-runs the confirm comparison, so editing the first
		/// box after confirming needs a new match.
		/// </summary>
		private void tbPassword_TextChanged(object sender, System.EventArgs e)
		{
			this.bwsPasswordNext.Enabled = false;
			if((this.tbPassword.Text.Length) > 2)
			{
				this.tbConfirmPassword.Enabled = true;

				if(this.boolIsRestore == true)
				{
					this.stringPassword			  = this.tbPassword.Text;
					this.bwsPasswordNext.Enabled  = true;
				}
				else
					this.tbConfirmPassword_TextChanged(sender, e);
			}
		}

		/// <summary>
		/// Only an exact match stores the password and enables Next; any difference keeps Next off.
		/// </summary>
		private void tbConfirmPassword_TextChanged(object sender, System.EventArgs e)
		{
			if(this.tbConfirmPassword.Text == this.tbPassword.Text)
			{
				this.bwsPasswordNext.Enabled	= true;
				this.stringPassword				= this.tbConfirmPassword.Text;
				this.boolIsPassword				= true;
			}
			else
				this.bwsPasswordNext.Enabled	= false;
		}

		/// <summary>
		/// Wired to all three Cancel buttons; setting DialogResult closes the modal form with
		/// Cancel.
		/// </summary>
		private void bwsFolderCancel_Click(object sender, System.EventArgs e)
		{
            this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Reads the whole source file, turns each byte into a char, and encrypts through Crypt
		/// with the fixed salt "backup". A protected result gets the six tag bytes in front. The
		/// progress bar moves from 0 to 60 along the way.
		/// </summary>
		private byte[] Backup(string stringSourceFile)
		{
			//Set progress
			this.pbProgress.Value = 0;
			FileStream fileStream = new FileStream(stringSourceFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			byte[] byteTemp = new byte[1];
			try
			{
				byteTemp = new byte[fileStream.Length];
                fileStream.Read(byteTemp, 0, Convert.ToInt32(fileStream.Length));
				this.pbProgress.Value = 10;
			}
			catch(Exception ex)
			{
				AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTREADFILE"), AIMsg.AIMsgButtons.Ok);
				LogManager.Write(ex);
			}
			finally
			{
				fileStream.Flush();
				fileStream.Close();
				fileStream.Dispose();
				fileStream = null;
			}
			this.pbProgress.Value = 20;

			char[] charTemp = new char[byteTemp.Length];

            int i;
			for(i = 0; i < byteTemp.Length; i++)
			{
				charTemp[i] = Convert.ToChar(byteTemp[i]);
			}
			this.pbProgress.Value = 30;

			Crypt crypt		= new Crypt("password", "backup", 32);
			if(this.boolIsPassword == true)
			{
				crypt		= new Crypt(stringPassword, "backup", 32);
			}
			this.pbProgress.Value = 40;

			byte[] byteR	= crypt.Encrypt(charTemp, this.boolIsPassword);
			this.pbProgress.Value = 60;
			
			if(this.boolIsPassword == true)
			{
				// Six extra bytes for the same marker PASS_TAG holds, spelled out byte by byte.
				byte[] d	= new byte[6 + byteR.Length];
				d[0]		= Convert.ToByte('I');
				d[1]		= Convert.ToByte('s');
				d[2]		= Convert.ToByte('P');
				d[3]		= Convert.ToByte('a');
				d[4]		= Convert.ToByte('s');
				d[5]		= Convert.ToByte('s');
				
				for(i = 0; i != byteR.Length; ++i)
				{
					d[6 + i] = byteR[i];
				}
				
				return d;
			}
			else
				return byteR;
		}

		/// <summary>
		/// Inverse of Backup: it drops the six-byte marker when protected, decrypts through Crypt
		/// with the matching password, narrows each char back to a byte and writes stringDestFile.
		/// </summary>
		private void Restore(string stringDestFile, byte[] byteData, bool boolIsPassword, string stringPassword)
		{
			byte[]  byteR;
			int i;
            
			if(boolIsPassword == true)
			{
				byteR		   = new byte[byteData.Length - 6];
				for(i		   = 6; i < byteData.Length; ++i)
				{
					byteR[i-6] = byteData[i];
				}	
			}
			else
			{
				byteR		= new byte[byteData.Length];
				byteR		= byteData;
			}

			Crypt crypt;
			if(boolIsPassword == true)
			{
				crypt	= new Crypt(stringPassword, "backup", 32);
			}
			else
			{
				crypt	= new Crypt("password", "backup", 32);
			}

			FileStream fileStream		= new FileStream(stringDestFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			
			char[] charChar				= crypt.Decrypt(byteR);
			byte[] byteTemp				= new byte[charChar.Length];
			for(i						= 0; i < charChar.Length; ++i)
			{
				byteTemp[i]				= Convert.ToByte(charChar[i]);
			}

			try
			{
				fileStream.Write(byteTemp, 0, byteTemp.Length);
			}
			catch(Exception ex)
			{
				AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTWRITEFILE"), AIMsg.AIMsgButtons.Ok);
				LogManager.Write(ex);
			}
			finally
			{
				fileStream.Flush();
				fileStream.Close();
				fileStream.Dispose();
				fileStream = null;
			}
		}

		/// <summary>
		/// Restore decrypts the chosen file over the database path, skipping the marker's length
		/// when protected; backup encrypts the database into the chosen file, with PASS_TAG as
		/// header when protected. Any exception from these calls leaves the handler before the
		/// finish page is selected.
		/// </summary>
		private void bwsMakeStart_Click(object sender, System.EventArgs e)
		{
			if(this.boolIsRestore == true)
			{
                if (this.boolIsPassword == true)
                    BackupAndRestore.DecryptFile(this.stringFileName, DBName.sDBPath, this.stringPassword, PASS_TAG.Length);
                else
                    BackupAndRestore.DecryptFile(this.stringFileName, DBName.sDBPath, "");
				this.tcBackupMain.SelectedIndex = 3;
				this.tcBackupButton.SelectedIndex = 3;
			}
            else
            {
                if (this.boolIsPassword == true)
                    BackupAndRestore.EncryptFile(DBName.sDBPath, this.stringFileName, this.stringPassword, PASS_TAG);
                else
                    BackupAndRestore.EncryptFile(DBName.sDBPath, this.stringFileName, "");
                this.tcBackupMain.SelectedIndex = 3;
                this.tcBackupButton.SelectedIndex = 3;
            }
		}

		/// <summary>
		/// Closes the modal form with OK.
		/// </summary>
		private void bwsEndButton_Click(object sender, System.EventArgs e)
		{
            this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Returns to the password page in every case, including a restore that skipped it.
		/// </summary>
		private void bwsMakePrev_Click(object sender, System.EventArgs e)
		{
			this.tcBackupMain.SelectedIndex = 1;
			this.tcBackupButton.SelectedIndex = 1;
		}

		/// <summary>
		/// Disposes the designer container (extender and tooltip) before the base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		  
		#region Windows Form Designer generated code
		/// <summary>
		/// The order of pages in each TabPages.AddRange sets the indexes 0–3 that the navigation
		/// handlers use. Both tab controls hide their tabs, so only code changes pages.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dnmBackupExtender = new Crownwood.DotNetMagic.Controls.OfficeExtender(this.components);
			this.tcBackupMain = new Crownwood.DotNetMagic.Controls.TabControl();
			this.tabpageFile = new Crownwood.DotNetMagic.Controls.TabPage();
			this.bwsBrowseButton = new PimpedButton();
			this.tbFolderTextBox = new System.Windows.Forms.TextBox();
			this.lblFolderText = new System.Windows.Forms.Label();
			this.tbFolderTitle = new Crownwood.DotNetMagic.Controls.TitleBar();
			this.tabpagePassword = new Crownwood.DotNetMagic.Controls.TabPage();
			this.rbWithoutPassword = new System.Windows.Forms.RadioButton();
			this.tbConfirmPassword = new System.Windows.Forms.TextBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.lblConfirmPassword = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.rbPassword = new System.Windows.Forms.RadioButton();
			this.tbPasswordTitle = new Crownwood.DotNetMagic.Controls.TitleBar();
			this.tabpageMake = new Crownwood.DotNetMagic.Controls.TabPage();
			this.lblMakeLabel = new System.Windows.Forms.Label();
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.tbEndTitle = new Crownwood.DotNetMagic.Controls.TitleBar();
			this.tabpageEnd = new Crownwood.DotNetMagic.Controls.TabPage();
			this.titlebarFinish = new Crownwood.DotNetMagic.Controls.TitleBar();
			this.lblEnd = new System.Windows.Forms.Label();
			this.tcBackupButton = new Crownwood.DotNetMagic.Controls.TabControl();
			this.tabpageButtonFile = new Crownwood.DotNetMagic.Controls.TabPage();
			this.bwsFolderCancel = new PimpedButton();
			this.bwsFolderNext = new PimpedButton();
			this.tabpageButtonPassword = new Crownwood.DotNetMagic.Controls.TabPage();
			this.bwsPasswordCancel = new PimpedButton();
			this.bwsPasswordNext = new PimpedButton();
			this.bwsPasswordPrev = new PimpedButton();
			this.tabpageButtonMake = new Crownwood.DotNetMagic.Controls.TabPage();
			this.bwsMakeCancel = new PimpedButton();
			this.bwsMakePrev = new PimpedButton();
			this.bwsMakeStart = new PimpedButton();
			this.tabpageButtonEnd = new Crownwood.DotNetMagic.Controls.TabPage();
			this.bwsEndButton = new PimpedButton();
			this.ofdOpenFile = new System.Windows.Forms.OpenFileDialog();
			this.sfdSaveFile = new System.Windows.Forms.SaveFileDialog();
			this.tooltipBackup = new System.Windows.Forms.ToolTip(this.components);
			this.scBackupAndRestore = new System.Windows.Forms.SplitContainer();
			this.tcBackupMain.SuspendLayout();
			this.tabpageFile.SuspendLayout();
			this.tabpagePassword.SuspendLayout();
			this.tabpageMake.SuspendLayout();
			this.tabpageEnd.SuspendLayout();
			this.tcBackupButton.SuspendLayout();
			this.tabpageButtonFile.SuspendLayout();
			this.tabpageButtonPassword.SuspendLayout();
			this.tabpageButtonMake.SuspendLayout();
			this.tabpageButtonEnd.SuspendLayout();
			this.scBackupAndRestore.Panel1.SuspendLayout();
			this.scBackupAndRestore.Panel2.SuspendLayout();
			this.scBackupAndRestore.SuspendLayout();
			this.SuspendLayout();
			// 
			// dnmBackupExtender
			// 
			this.dnmBackupExtender.Office2007Variant = Crownwood.DotNetMagic.Controls.Office2007Variant.Green;
			// 
			// tcBackupMain
			// 
			this.tcBackupMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(186)))), ((int)(((byte)(230)))));
			this.tcBackupMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcBackupMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tcBackupMain.HideTabsMode = Crownwood.DotNetMagic.Controls.HideTabsModes.HideAlways;
			this.tcBackupMain.Location = new System.Drawing.Point(0, 0);
			this.tcBackupMain.Name = "tcBackupMain";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tcBackupMain, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tcBackupMain, Crownwood.DotNetMagic.Controls.OfficeColor.Blue);
			this.tcBackupMain.OfficeDockSides = false;
			this.tcBackupMain.SelectedIndex = 0;
			this.tcBackupMain.ShowDropSelect = false;
			this.tcBackupMain.Size = new System.Drawing.Size(384, 170);
			this.tcBackupMain.TabIndex = 0;
			this.tcBackupMain.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabpageFile,
            this.tabpagePassword,
            this.tabpageMake,
            this.tabpageEnd});
			this.tcBackupMain.TextTips = true;
			// 
			// tabpageFile
			// 
			this.tabpageFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.tabpageFile.Controls.Add(this.bwsBrowseButton);
			this.tabpageFile.Controls.Add(this.tbFolderTextBox);
			this.tabpageFile.Controls.Add(this.lblFolderText);
			this.tabpageFile.Controls.Add(this.tbFolderTitle);
			this.tabpageFile.InactiveBackColor = System.Drawing.Color.Empty;
			this.tabpageFile.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.tabpageFile.InactiveTextColor = System.Drawing.Color.Empty;
			this.tabpageFile.Location = new System.Drawing.Point(1, 1);
			this.tabpageFile.Name = "tabpageFile";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tabpageFile, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tabpageFile, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007);
			this.tabpageFile.SelectBackColor = System.Drawing.Color.Empty;
			this.tabpageFile.SelectTextBackColor = System.Drawing.Color.Empty;
			this.tabpageFile.SelectTextColor = System.Drawing.Color.Empty;
			this.tabpageFile.Size = new System.Drawing.Size(382, 168);
			this.tabpageFile.TabIndex = 4;
			this.tabpageFile.Title = "File";
			this.tabpageFile.ToolTip = "";
			// 
			// bwsBrowseButton
			// 
			this.bwsBrowseButton.AlwaysDrawBorder = true;
			this.bwsBrowseButton.Image = Personal_Archive.Properties.Resources._24x24browse;
			this.bwsBrowseButton.Location = new System.Drawing.Point(270, 98);
			this.bwsBrowseButton.Name = "bwsBrowseButton";
			this.dnmBackupExtender.SetOffice2003BackColor(this.bwsBrowseButton, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.bwsBrowseButton, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.bwsBrowseButton.Size = new System.Drawing.Size(100, 28);
			this.bwsBrowseButton.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsBrowseButton.TabIndex = 3;
			this.bwsBrowseButton.Text = "Browse";
			this.bwsBrowseButton.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsBrowseButton.ToolTip = "";
			this.bwsBrowseButton.Click += new System.EventHandler(this.bwsBrowseButton_Click);
			// 
			// tbFolderTextBox
			// 
			this.tbFolderTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbFolderTextBox.Location = new System.Drawing.Point(20, 102);
			this.tbFolderTextBox.Name = "tbFolderTextBox";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tbFolderTextBox, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tbFolderTextBox, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.tbFolderTextBox.Size = new System.Drawing.Size(233, 21);
			this.tbFolderTextBox.TabIndex = 2;
			// 
			// lblFolderText
			// 
			this.lblFolderText.AutoSize = true;
			this.lblFolderText.Location = new System.Drawing.Point(12, 32);
			this.lblFolderText.Name = "lblFolderText";
			this.dnmBackupExtender.SetOffice2003BackColor(this.lblFolderText, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.lblFolderText, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.lblFolderText.Size = new System.Drawing.Size(206, 13);
			this.lblFolderText.TabIndex = 1;
			this.lblFolderText.Text = "Chose folder and name of file for backup.";
			// 
			// tbFolderTitle
			// 
			this.tbFolderTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.tbFolderTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tbFolderTitle.GradientColoring = Crownwood.DotNetMagic.Controls.GradientColoring.DarkStart;
			this.tbFolderTitle.Location = new System.Drawing.Point(0, 0);
			this.tbFolderTitle.MouseOverColor = System.Drawing.Color.Empty;
			this.tbFolderTitle.Name = "tbFolderTitle";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tbFolderTitle, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tbFolderTitle, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.tbFolderTitle.Size = new System.Drawing.Size(382, 22);
			this.tbFolderTitle.TabIndex = 0;
			this.tbFolderTitle.Text = "Chose folder";
			// 
			// tabpagePassword
			// 
			this.tabpagePassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.tabpagePassword.Controls.Add(this.rbWithoutPassword);
			this.tabpagePassword.Controls.Add(this.tbConfirmPassword);
			this.tabpagePassword.Controls.Add(this.tbPassword);
			this.tabpagePassword.Controls.Add(this.lblConfirmPassword);
			this.tabpagePassword.Controls.Add(this.lblPassword);
			this.tabpagePassword.Controls.Add(this.rbPassword);
			this.tabpagePassword.Controls.Add(this.tbPasswordTitle);
			this.tabpagePassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tabpagePassword.InactiveBackColor = System.Drawing.Color.Empty;
			this.tabpagePassword.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.tabpagePassword.InactiveTextColor = System.Drawing.Color.Empty;
			this.tabpagePassword.Location = new System.Drawing.Point(1, 1);
			this.tabpagePassword.Name = "tabpagePassword";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tabpagePassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tabpagePassword, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007);
			this.tabpagePassword.SelectBackColor = System.Drawing.Color.Empty;
			this.tabpagePassword.Selected = false;
			this.tabpagePassword.SelectTextBackColor = System.Drawing.Color.Empty;
			this.tabpagePassword.SelectTextColor = System.Drawing.Color.Empty;
			this.tabpagePassword.Size = new System.Drawing.Size(382, 168);
			this.tabpagePassword.TabIndex = 5;
			this.tabpagePassword.Title = "Password";
			this.tabpagePassword.ToolTip = "";
			// 
			// rbWithoutPassword
			// 
			this.rbWithoutPassword.AutoSize = true;
			this.rbWithoutPassword.Location = new System.Drawing.Point(12, 127);
			this.rbWithoutPassword.Name = "rbWithoutPassword";
			this.dnmBackupExtender.SetOffice2003BackColor(this.rbWithoutPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.rbWithoutPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.rbWithoutPassword.Size = new System.Drawing.Size(112, 17);
			this.rbWithoutPassword.TabIndex = 6;
			this.rbWithoutPassword.Text = "Without password";
			this.rbWithoutPassword.UseVisualStyleBackColor = true;
			// 
			// tbConfirmPassword
			// 
			this.tbConfirmPassword.Location = new System.Drawing.Point(166, 94);
			this.tbConfirmPassword.Name = "tbConfirmPassword";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tbConfirmPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tbConfirmPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.tbConfirmPassword.PasswordChar = '*';
			this.tbConfirmPassword.Size = new System.Drawing.Size(144, 21);
			this.tbConfirmPassword.TabIndex = 5;
			this.tbConfirmPassword.UseSystemPasswordChar = true;
			this.tbConfirmPassword.TextChanged += new System.EventHandler(this.tbConfirmPassword_TextChanged);
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(166, 61);
			this.tbPassword.Name = "tbPassword";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tbPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tbPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(144, 21);
			this.tbPassword.TabIndex = 4;
			this.tbPassword.UseSystemPasswordChar = true;
			this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
			// 
			// lblConfirmPassword
			// 
			this.lblConfirmPassword.AutoSize = true;
			this.lblConfirmPassword.Location = new System.Drawing.Point(42, 97);
			this.lblConfirmPassword.Name = "lblConfirmPassword";
			this.dnmBackupExtender.SetOffice2003BackColor(this.lblConfirmPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.lblConfirmPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.lblConfirmPassword.Size = new System.Drawing.Size(93, 13);
			this.lblConfirmPassword.TabIndex = 3;
			this.lblConfirmPassword.Text = "Confirm password";
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(42, 64);
			this.lblPassword.Name = "lblPassword";
			this.dnmBackupExtender.SetOffice2003BackColor(this.lblPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.lblPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.lblPassword.Size = new System.Drawing.Size(53, 13);
			this.lblPassword.TabIndex = 2;
			this.lblPassword.Text = "Password";
			// 
			// rbPassword
			// 
			this.rbPassword.AutoSize = true;
			this.rbPassword.Checked = true;
			this.rbPassword.Location = new System.Drawing.Point(12, 32);
			this.rbPassword.Name = "rbPassword";
			this.dnmBackupExtender.SetOffice2003BackColor(this.rbPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.rbPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.rbPassword.Size = new System.Drawing.Size(96, 17);
			this.rbPassword.TabIndex = 1;
			this.rbPassword.TabStop = true;
			this.rbPassword.Text = "With password";
			this.rbPassword.UseVisualStyleBackColor = true;
			this.rbPassword.CheckedChanged += new System.EventHandler(this.rbPassword_CheckedChanged);
			// 
			// tbPasswordTitle
			// 
			this.tbPasswordTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.tbPasswordTitle.GradientColoring = Crownwood.DotNetMagic.Controls.GradientColoring.DarkStart;
			this.tbPasswordTitle.Location = new System.Drawing.Point(0, 0);
			this.tbPasswordTitle.MouseOverColor = System.Drawing.Color.Empty;
			this.tbPasswordTitle.Name = "tbPasswordTitle";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tbPasswordTitle, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tbPasswordTitle, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.tbPasswordTitle.Size = new System.Drawing.Size(382, 22);
			this.tbPasswordTitle.TabIndex = 0;
			this.tbPasswordTitle.Text = "Choose Password";
			// 
			// tabpageMake
			// 
			this.tabpageMake.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.tabpageMake.Controls.Add(this.lblMakeLabel);
			this.tabpageMake.Controls.Add(this.pbProgress);
			this.tabpageMake.Controls.Add(this.tbEndTitle);
			this.tabpageMake.InactiveBackColor = System.Drawing.Color.Empty;
			this.tabpageMake.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.tabpageMake.InactiveTextColor = System.Drawing.Color.Empty;
			this.tabpageMake.Location = new System.Drawing.Point(1, 1);
			this.tabpageMake.Name = "tabpageMake";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tabpageMake, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tabpageMake, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007);
			this.tabpageMake.SelectBackColor = System.Drawing.Color.Empty;
			this.tabpageMake.Selected = false;
			this.tabpageMake.SelectTextBackColor = System.Drawing.Color.Empty;
			this.tabpageMake.SelectTextColor = System.Drawing.Color.Empty;
			this.tabpageMake.Size = new System.Drawing.Size(382, 168);
			this.tabpageMake.TabIndex = 6;
			this.tabpageMake.Title = "Make";
			this.tabpageMake.ToolTip = "";
			// 
			// lblMakeLabel
			// 
			this.lblMakeLabel.AutoSize = true;
			this.lblMakeLabel.Location = new System.Drawing.Point(12, 32);
			this.lblMakeLabel.Name = "lblMakeLabel";
			this.dnmBackupExtender.SetOffice2003BackColor(this.lblMakeLabel, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.lblMakeLabel, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.lblMakeLabel.Size = new System.Drawing.Size(131, 13);
			this.lblMakeLabel.TabIndex = 2;
			this.lblMakeLabel.Text = "Cick Start to make backup";
			// 
			// pbProgress
			// 
			this.pbProgress.ForeColor = System.Drawing.Color.White;
			this.pbProgress.Location = new System.Drawing.Point(28, 94);
			this.pbProgress.Name = "pbProgress";
			this.dnmBackupExtender.SetOffice2003BackColor(this.pbProgress, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.pbProgress, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.pbProgress.Size = new System.Drawing.Size(327, 20);
			this.pbProgress.Step = 1;
			this.pbProgress.TabIndex = 1;
			// 
			// tbEndTitle
			// 
			this.tbEndTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.tbEndTitle.GradientColoring = Crownwood.DotNetMagic.Controls.GradientColoring.DarkStart;
			this.tbEndTitle.Location = new System.Drawing.Point(0, 0);
			this.tbEndTitle.MouseOverColor = System.Drawing.Color.Empty;
			this.tbEndTitle.Name = "tbEndTitle";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tbEndTitle, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tbEndTitle, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.tbEndTitle.Size = new System.Drawing.Size(382, 22);
			this.tbEndTitle.TabIndex = 0;
			this.tbEndTitle.Text = "Backup";
			// 
			// tabpageEnd
			// 
			this.tabpageEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.tabpageEnd.Controls.Add(this.titlebarFinish);
			this.tabpageEnd.Controls.Add(this.lblEnd);
			this.tabpageEnd.InactiveBackColor = System.Drawing.Color.Empty;
			this.tabpageEnd.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.tabpageEnd.InactiveTextColor = System.Drawing.Color.Empty;
			this.tabpageEnd.Location = new System.Drawing.Point(1, 1);
			this.tabpageEnd.Name = "tabpageEnd";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tabpageEnd, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tabpageEnd, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007);
			this.tabpageEnd.SelectBackColor = System.Drawing.Color.Empty;
			this.tabpageEnd.Selected = false;
			this.tabpageEnd.SelectTextBackColor = System.Drawing.Color.Empty;
			this.tabpageEnd.SelectTextColor = System.Drawing.Color.Empty;
			this.tabpageEnd.Size = new System.Drawing.Size(382, 168);
			this.tabpageEnd.TabIndex = 7;
			this.tabpageEnd.Title = "End";
			this.tabpageEnd.ToolTip = "";
			// 
			// titlebarFinish
			// 
			this.titlebarFinish.Dock = System.Windows.Forms.DockStyle.Top;
			this.titlebarFinish.GradientColoring = Crownwood.DotNetMagic.Controls.GradientColoring.DarkStart;
			this.titlebarFinish.Location = new System.Drawing.Point(0, 0);
			this.titlebarFinish.MouseOverColor = System.Drawing.Color.Empty;
			this.titlebarFinish.Name = "titlebarFinish";
			this.dnmBackupExtender.SetOffice2003BackColor(this.titlebarFinish, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.titlebarFinish, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.titlebarFinish.Size = new System.Drawing.Size(382, 22);
			this.titlebarFinish.TabIndex = 1;
			this.titlebarFinish.Text = "Finish";
			// 
			// lblEnd
			// 
			this.lblEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.lblEnd.Location = new System.Drawing.Point(12, 32);
			this.lblEnd.Name = "lblEnd";
			this.dnmBackupExtender.SetOffice2003BackColor(this.lblEnd, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.lblEnd, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007);
			this.lblEnd.Size = new System.Drawing.Size(358, 125);
			this.lblEnd.TabIndex = 0;
			this.lblEnd.Text = "Backup have been made. Click finish to close.";
			// 
			// tcBackupButton
			// 
			this.tcBackupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.tcBackupButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcBackupButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tcBackupButton.HideTabsMode = Crownwood.DotNetMagic.Controls.HideTabsModes.HideAlways;
			this.tcBackupButton.Location = new System.Drawing.Point(0, 0);
			this.tcBackupButton.Name = "tcBackupButton";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tcBackupButton, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tcBackupButton, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007);
			this.tcBackupButton.OfficeDockSides = false;
			this.tcBackupButton.SelectedIndex = 0;
			this.tcBackupButton.ShowDropSelect = false;
			this.tcBackupButton.Size = new System.Drawing.Size(384, 38);
			this.tcBackupButton.TabIndex = 1;
			this.tcBackupButton.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabpageButtonFile,
            this.tabpageButtonPassword,
            this.tabpageButtonMake,
            this.tabpageButtonEnd});
			this.tcBackupButton.TextTips = true;
			// 
			// tabpageButtonFile
			// 
			this.tabpageButtonFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.tabpageButtonFile.Controls.Add(this.bwsFolderCancel);
			this.tabpageButtonFile.Controls.Add(this.bwsFolderNext);
			this.tabpageButtonFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tabpageButtonFile.InactiveBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonFile.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonFile.InactiveTextColor = System.Drawing.Color.Empty;
			this.tabpageButtonFile.Location = new System.Drawing.Point(1, 1);
			this.tabpageButtonFile.Name = "tabpageButtonFile";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tabpageButtonFile, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tabpageButtonFile, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007);
			this.tabpageButtonFile.SelectBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonFile.SelectTextBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonFile.SelectTextColor = System.Drawing.Color.Empty;
			this.tabpageButtonFile.Size = new System.Drawing.Size(382, 36);
			this.tabpageButtonFile.TabIndex = 4;
			this.tabpageButtonFile.Title = "File";
			this.tabpageButtonFile.ToolTip = "";
			// 
			// bwsFolderCancel
			// 
			this.bwsFolderCancel.AlwaysDrawBorder = true;
			this.bwsFolderCancel.Image = Personal_Archive.Properties.Resources._24x24cancel;
			this.bwsFolderCancel.Location = new System.Drawing.Point(270, 4);
			this.bwsFolderCancel.Name = "bwsFolderCancel";
			this.dnmBackupExtender.SetOffice2003BackColor(this.bwsFolderCancel, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.bwsFolderCancel, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.bwsFolderCancel.Size = new System.Drawing.Size(100, 28);
			this.bwsFolderCancel.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsFolderCancel.TabIndex = 1;
			this.bwsFolderCancel.Text = "Cancel";
			this.bwsFolderCancel.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsFolderCancel.ToolTip = "";
			this.bwsFolderCancel.Click += new System.EventHandler(this.bwsFolderCancel_Click);
			// 
			// bwsFolderNext
			// 
			this.bwsFolderNext.AlwaysDrawBorder = true;
			this.bwsFolderNext.Image = Personal_Archive.Properties.Resources._24x24right;
			this.bwsFolderNext.Location = new System.Drawing.Point(164, 4);
			this.bwsFolderNext.Name = "bwsFolderNext";
			this.dnmBackupExtender.SetOffice2003BackColor(this.bwsFolderNext, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.bwsFolderNext, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.bwsFolderNext.Size = new System.Drawing.Size(100, 28);
			this.bwsFolderNext.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsFolderNext.TabIndex = 0;
			this.bwsFolderNext.Text = "Next";
			this.bwsFolderNext.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsFolderNext.ToolTip = "";
			this.bwsFolderNext.Click += new System.EventHandler(this.bwsFolderNext_Click);
			// 
			// tabpageButtonPassword
			// 
			this.tabpageButtonPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.tabpageButtonPassword.Controls.Add(this.bwsPasswordCancel);
			this.tabpageButtonPassword.Controls.Add(this.bwsPasswordNext);
			this.tabpageButtonPassword.Controls.Add(this.bwsPasswordPrev);
			this.tabpageButtonPassword.InactiveBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonPassword.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonPassword.InactiveTextColor = System.Drawing.Color.Empty;
			this.tabpageButtonPassword.Location = new System.Drawing.Point(1, 1);
			this.tabpageButtonPassword.Name = "tabpageButtonPassword";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tabpageButtonPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tabpageButtonPassword, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007);
			this.tabpageButtonPassword.SelectBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonPassword.Selected = false;
			this.tabpageButtonPassword.SelectTextBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonPassword.SelectTextColor = System.Drawing.Color.Empty;
			this.tabpageButtonPassword.Size = new System.Drawing.Size(382, 36);
			this.tabpageButtonPassword.TabIndex = 5;
			this.tabpageButtonPassword.Title = "Password";
			this.tabpageButtonPassword.ToolTip = "";
			// 
			// bwsPasswordCancel
			// 
			this.bwsPasswordCancel.AlwaysDrawBorder = true;
			this.bwsPasswordCancel.Image = Personal_Archive.Properties.Resources._24x24cancel;
			this.bwsPasswordCancel.Location = new System.Drawing.Point(270, 4);
			this.bwsPasswordCancel.Name = "bwsPasswordCancel";
			this.dnmBackupExtender.SetOffice2003BackColor(this.bwsPasswordCancel, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.bwsPasswordCancel, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.bwsPasswordCancel.Size = new System.Drawing.Size(100, 28);
			this.bwsPasswordCancel.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsPasswordCancel.TabIndex = 2;
			this.bwsPasswordCancel.Text = "Cancel";
			this.bwsPasswordCancel.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsPasswordCancel.ToolTip = "";
			this.bwsPasswordCancel.Click += new System.EventHandler(this.bwsFolderCancel_Click);
			// 
			// bwsPasswordNext
			// 
			this.bwsPasswordNext.AlwaysDrawBorder = true;
			this.bwsPasswordNext.Image = Personal_Archive.Properties.Resources._24x24right;
			this.bwsPasswordNext.Location = new System.Drawing.Point(164, 4);
			this.bwsPasswordNext.Name = "bwsPasswordNext";
			this.dnmBackupExtender.SetOffice2003BackColor(this.bwsPasswordNext, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.bwsPasswordNext, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.bwsPasswordNext.Size = new System.Drawing.Size(100, 28);
			this.bwsPasswordNext.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsPasswordNext.TabIndex = 1;
			this.bwsPasswordNext.Text = "Next";
			this.bwsPasswordNext.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsPasswordNext.ToolTip = "";
			this.bwsPasswordNext.Click += new System.EventHandler(this.bwsPasswordNext_Click);
			// 
			// bwsPasswordPrev
			// 
			this.bwsPasswordPrev.AlwaysDrawBorder = true;
			this.bwsPasswordPrev.Image = Personal_Archive.Properties.Resources._24x24left;
			this.bwsPasswordPrev.Location = new System.Drawing.Point(3, 4);
			this.bwsPasswordPrev.Name = "bwsPasswordPrev";
			this.dnmBackupExtender.SetOffice2003BackColor(this.bwsPasswordPrev, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.bwsPasswordPrev, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.bwsPasswordPrev.Size = new System.Drawing.Size(100, 28);
			this.bwsPasswordPrev.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsPasswordPrev.TabIndex = 0;
			this.bwsPasswordPrev.Text = "Back";
			this.bwsPasswordPrev.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsPasswordPrev.ToolTip = "";
			this.bwsPasswordPrev.Click += new System.EventHandler(this.bwsPasswordPrev_Click);
			// 
			// tabpageButtonMake
			// 
			this.tabpageButtonMake.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.tabpageButtonMake.Controls.Add(this.bwsMakeCancel);
			this.tabpageButtonMake.Controls.Add(this.bwsMakePrev);
			this.tabpageButtonMake.Controls.Add(this.bwsMakeStart);
			this.tabpageButtonMake.InactiveBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonMake.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonMake.InactiveTextColor = System.Drawing.Color.Empty;
			this.tabpageButtonMake.Location = new System.Drawing.Point(1, 1);
			this.tabpageButtonMake.Name = "tabpageButtonMake";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tabpageButtonMake, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tabpageButtonMake, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007);
			this.tabpageButtonMake.SelectBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonMake.Selected = false;
			this.tabpageButtonMake.SelectTextBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonMake.SelectTextColor = System.Drawing.Color.Empty;
			this.tabpageButtonMake.Size = new System.Drawing.Size(382, 36);
			this.tabpageButtonMake.TabIndex = 6;
			this.tabpageButtonMake.Title = "Make";
			this.tabpageButtonMake.ToolTip = "";
			// 
			// bwsMakeCancel
			// 
			this.bwsMakeCancel.AlwaysDrawBorder = true;
			this.bwsMakeCancel.Image = Personal_Archive.Properties.Resources._24x24cancel;
			this.bwsMakeCancel.Location = new System.Drawing.Point(270, 4);
			this.bwsMakeCancel.Name = "bwsMakeCancel";
			this.dnmBackupExtender.SetOffice2003BackColor(this.bwsMakeCancel, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.bwsMakeCancel, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.bwsMakeCancel.Size = new System.Drawing.Size(100, 28);
			this.bwsMakeCancel.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsMakeCancel.TabIndex = 2;
			this.bwsMakeCancel.Text = "Cancel";
			this.bwsMakeCancel.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsMakeCancel.ToolTip = "";
			this.bwsMakeCancel.Click += new System.EventHandler(this.bwsFolderCancel_Click);
			// 
			// bwsMakePrev
			// 
			this.bwsMakePrev.AlwaysDrawBorder = true;
			this.bwsMakePrev.Image = Personal_Archive.Properties.Resources._24x24left;
			this.bwsMakePrev.Location = new System.Drawing.Point(3, 4);
			this.bwsMakePrev.Name = "bwsMakePrev";
			this.dnmBackupExtender.SetOffice2003BackColor(this.bwsMakePrev, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.bwsMakePrev, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.bwsMakePrev.Size = new System.Drawing.Size(100, 28);
			this.bwsMakePrev.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsMakePrev.TabIndex = 1;
			this.bwsMakePrev.Text = "Back";
			this.bwsMakePrev.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsMakePrev.ToolTip = "";
			this.bwsMakePrev.Click += new System.EventHandler(this.bwsMakePrev_Click);
			// 
			// bwsMakeStart
			// 
			this.bwsMakeStart.AlwaysDrawBorder = true;
			this.bwsMakeStart.Image = Personal_Archive.Properties.Resources._24x24backup;
			this.bwsMakeStart.Location = new System.Drawing.Point(164, 4);
			this.bwsMakeStart.Name = "bwsMakeStart";
			this.dnmBackupExtender.SetOffice2003BackColor(this.bwsMakeStart, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.bwsMakeStart, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.bwsMakeStart.Size = new System.Drawing.Size(100, 28);
			this.bwsMakeStart.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsMakeStart.TabIndex = 0;
			this.bwsMakeStart.Text = "Start";
			this.bwsMakeStart.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsMakeStart.ToolTip = "";
			this.bwsMakeStart.Click += new System.EventHandler(this.bwsMakeStart_Click);
			// 
			// tabpageButtonEnd
			// 
			this.tabpageButtonEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.tabpageButtonEnd.Controls.Add(this.bwsEndButton);
			this.tabpageButtonEnd.InactiveBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonEnd.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonEnd.InactiveTextColor = System.Drawing.Color.Empty;
			this.tabpageButtonEnd.Location = new System.Drawing.Point(1, 1);
			this.tabpageButtonEnd.Name = "tabpageButtonEnd";
			this.dnmBackupExtender.SetOffice2003BackColor(this.tabpageButtonEnd, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.tabpageButtonEnd, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007);
			this.tabpageButtonEnd.SelectBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonEnd.Selected = false;
			this.tabpageButtonEnd.SelectTextBackColor = System.Drawing.Color.Empty;
			this.tabpageButtonEnd.SelectTextColor = System.Drawing.Color.Empty;
			this.tabpageButtonEnd.Size = new System.Drawing.Size(382, 36);
			this.tabpageButtonEnd.TabIndex = 7;
			this.tabpageButtonEnd.Title = "End";
			this.tabpageButtonEnd.ToolTip = "";
			// 
			// bwsEndButton
			// 
			this.bwsEndButton.AlwaysDrawBorder = true;
			this.bwsEndButton.Image = Personal_Archive.Properties.Resources._24x24close;
			this.bwsEndButton.Location = new System.Drawing.Point(270, 4);
			this.bwsEndButton.Name = "bwsEndButton";
			this.dnmBackupExtender.SetOffice2003BackColor(this.bwsEndButton, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.bwsEndButton, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.bwsEndButton.Size = new System.Drawing.Size(100, 28);
			this.bwsEndButton.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.bwsEndButton.TabIndex = 0;
			this.bwsEndButton.Text = "Finish";
			this.bwsEndButton.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(61)))), ((int)(((byte)(92)))));
			this.bwsEndButton.ToolTip = "";
			this.bwsEndButton.Click += new System.EventHandler(this.bwsEndButton_Click);
			// 
			// ofdOpenFile
			// 
			this.ofdOpenFile.CheckFileExists = false;
			this.ofdOpenFile.CheckPathExists = false;
			this.ofdOpenFile.DefaultExt = "bcu";
			this.ofdOpenFile.Filter = "Backup file|*.bcu|All filed|*.*";
			// 
			// sfdSaveFile
			// 
			this.sfdSaveFile.DefaultExt = "bcu";
			this.sfdSaveFile.FileName = "backup001";
			this.sfdSaveFile.Filter = "Backup files|*.bcu";
			// 
			// scBackupAndRestore
			// 
			this.scBackupAndRestore.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scBackupAndRestore.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.scBackupAndRestore.IsSplitterFixed = true;
			this.scBackupAndRestore.Location = new System.Drawing.Point(8, 8);
			this.scBackupAndRestore.Name = "scBackupAndRestore";
			this.dnmBackupExtender.SetOffice2003BackColor(this.scBackupAndRestore, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.scBackupAndRestore, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.scBackupAndRestore.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// scBackupAndRestore.Panel1
			// 
			this.scBackupAndRestore.Panel1.Controls.Add(this.tcBackupMain);
			this.dnmBackupExtender.SetOffice2003BackColor(this.scBackupAndRestore.Panel1, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.scBackupAndRestore.Panel1, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			// 
			// scBackupAndRestore.Panel2
			// 
			this.scBackupAndRestore.Panel2.Controls.Add(this.tcBackupButton);
			this.dnmBackupExtender.SetOffice2003BackColor(this.scBackupAndRestore.Panel2, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this.scBackupAndRestore.Panel2, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.scBackupAndRestore.Panel2MinSize = 38;
			this.scBackupAndRestore.Size = new System.Drawing.Size(384, 212);
			this.scBackupAndRestore.SplitterDistance = 170;
			this.scBackupAndRestore.TabIndex = 2;
			// 
			// BackupAndRestore
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(400, 228);
			this.Controls.Add(this.scBackupAndRestore);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "BackupAndRestore";
            this.dnmBackupExtender.SetOffice2003BackColor(this, Crownwood.DotNetMagic.Controls.OfficeColor.Default);
			this.dnmBackupExtender.SetOffice2007BackColor(this, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007);
			this.Padding = new System.Windows.Forms.Padding(8);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Backup";
			this.Load += new System.EventHandler(this.BackupAndRestore_Load);
			this.tcBackupMain.ResumeLayout(false);
			this.tabpageFile.ResumeLayout(false);
			this.tabpageFile.PerformLayout();
			this.tabpagePassword.ResumeLayout(false);
			this.tabpagePassword.PerformLayout();
			this.tabpageMake.ResumeLayout(false);
			this.tabpageMake.PerformLayout();
			this.tabpageEnd.ResumeLayout(false);
			this.tcBackupButton.ResumeLayout(false);
			this.tabpageButtonFile.ResumeLayout(false);
			this.tabpageButtonPassword.ResumeLayout(false);
			this.tabpageButtonMake.ResumeLayout(false);
			this.tabpageButtonEnd.ResumeLayout(false);
			this.scBackupAndRestore.Panel1.ResumeLayout(false);
			this.scBackupAndRestore.Panel2.ResumeLayout(false);
			this.scBackupAndRestore.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion
        #endregion
    }
}
