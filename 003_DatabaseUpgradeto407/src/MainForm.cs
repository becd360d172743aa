/*
 * Runs an in-place upgrade of the local PostgreSQL database from a single window once the user
 * confirms. The Upgrade handler first looks for the database under three names and renames
 * older-named ones, one step at a time, to the current name while connected to the postgres
 * maintenance database. It then reads the schema version and runs Upgrade2_0_to_3_1 and/or
 * Upgrade3_1_to_4_0 in order on one connection that they share. Every step is guarded by the
 * Result flag, so the first failure skips all later steps. After any confirmed run, an error box
 * appears if a step failed, and the application exits.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Npgsql;

namespace Database_Upgrade_to_4_0_7
{
     public class MainForm : System.Windows.Forms.Form
     {
          private System.ComponentModel.IContainer components;

          private System.Windows.Forms.Button btUpgrade;
          private System.Windows.Forms.Button btCancel;
          private System.Windows.Forms.TextBox tbxAgreement;
          private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
          private System.Windows.Forms.Label label1;
          private System.Windows.Forms.PictureBox pictureBox1;

          /// <summary>
          /// Releases the component container only on an explicit Dispose (disposing true) and only
          /// when it exists, then lets the base form release its controls.
          /// </summary>
          protected override void Dispose( bool disposing )
          {
               if( disposing && components != null )
               {
                    components.Dispose();
               }
               base.Dispose( disposing );
          }

          /// <summary>
          /// Creates the controls and wires btUpgrade_Click, btCancel_Click and MainForm_Load; the
          /// agreement text comes from the form's resources and must be in place before
          /// MainForm_Load appends to it.
          /// </summary>
          private void InitializeComponent()
          {
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
               this.btUpgrade = new System.Windows.Forms.Button();
               this.btCancel = new System.Windows.Forms.Button();
               this.tbxAgreement = new System.Windows.Forms.TextBox();
               this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
               this.label1 = new System.Windows.Forms.Label();
               this.pictureBox1 = new System.Windows.Forms.PictureBox();
               ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
               this.SuspendLayout();
               // 
               // btUpgrade
               // 
               this.btUpgrade.Location = new System.Drawing.Point(523, 300);
               this.btUpgrade.Name = "btUpgrade";
               this.btUpgrade.Size = new System.Drawing.Size(86, 29);
               this.btUpgrade.TabIndex = 0;
               this.btUpgrade.Text = "&Upgrade";
               this.btUpgrade.UseVisualStyleBackColor = true;
               this.btUpgrade.Click += new System.EventHandler(this.btUpgrade_Click);
               // 
               // btCancel
               // 
               this.btCancel.Location = new System.Drawing.Point(12, 298);
               this.btCancel.Name = "btCancel";
               this.btCancel.Size = new System.Drawing.Size(86, 29);
               this.btCancel.TabIndex = 1;
               this.btCancel.Text = "ปิดโปรแกรม";
               this.btCancel.UseVisualStyleBackColor = true;
               this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
               // 
               // tbxAgreement
               // 
               this.tbxAgreement.BackColor = System.Drawing.SystemColors.Window;
               this.tbxAgreement.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
               this.tbxAgreement.ForeColor = System.Drawing.SystemColors.InfoText;
               this.tbxAgreement.Location = new System.Drawing.Point(2, 2);
               this.tbxAgreement.Multiline = true;
               this.tbxAgreement.Name = "tbxAgreement";
               this.tbxAgreement.ReadOnly = true;
               this.tbxAgreement.Size = new System.Drawing.Size(618, 211);
               this.tbxAgreement.TabIndex = 3;
               this.tbxAgreement.Text = resources.GetString("tbxAgreement.Text");
               // 
               // label1
               // 
               this.label1.AutoSize = true;
               this.label1.BackColor = System.Drawing.Color.Transparent;
               this.label1.Font = new System.Drawing.Font("Angsana New", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
               this.label1.ForeColor = System.Drawing.Color.Red;
               this.label1.Location = new System.Drawing.Point(80, 263);
               this.label1.Name = "label1";
               this.label1.Size = new System.Drawing.Size(464, 33);
               this.label1.TabIndex = 4;
               this.label1.Text = "*** กรุณาปิดโปรแกรม PharmaSys ก่อนแล้วจึงดำเนินการปรับรุ่น ***";
               // 
               // pictureBox1
               // 
               this.pictureBox1.Image = global::Database_Upgrade_to_4_0_7.Properties.Resources.graphic_lb_upgrade_to_4_0_7;
               this.pictureBox1.Location = new System.Drawing.Point(22, 219);
               this.pictureBox1.Name = "pictureBox1";
               this.pictureBox1.Size = new System.Drawing.Size(577, 46);
               this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.pictureBox1.TabIndex = 5;
               this.pictureBox1.TabStop = false;
               // 
               // MainForm
               // 
               this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
               this.BackColor = System.Drawing.SystemColors.ControlLight;
               this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
               this.ClientSize = new System.Drawing.Size(621, 341);
               this.Controls.Add(this.label1);
               this.Controls.Add(this.pictureBox1);
               this.Controls.Add(this.tbxAgreement);
               this.Controls.Add(this.btCancel);
               this.Controls.Add(this.btUpgrade);
               this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
               this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
               this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
               this.Name = "MainForm";
               this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
               this.Text = "PharmaSys Database Upgrade to 4.0.7";
               this.Load += new System.EventHandler(this.MainForm_Load);
               ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
               this.ResumeLayout(false);
               this.PerformLayout();

          }

          private int[] stepNumbers = new int[0];


          public MainForm()
          {
               InitializeComponent();
          }

          private void MainForm_Load( object sender, System.EventArgs e )
          {
               // Load fires once before the form is first shown, so the support email and phone
               // lines are appended a single time after the resource text.
               tbxAgreement.Text += Environment.NewLine + "อีเมล : " + APP_Config.Email_Support + Environment.NewLine + "โทร : " + APP_Config.PhoneNumber;
          }

          /// <summary>
          /// Returns an unopened connection built from the default connection string; the caller
          /// must open and close it.
          /// </summary>
          protected NpgsqlConnection NewDbConnection()
          {
              NpgsqlConnection cn = new NpgsqlConnection( UTIL_Database.GetDataConnectionString() );
               return cn;
          }

          private void btUpgrade_Click( object sender, System.EventArgs e )
          {
               bool Result = true;
               string sErrorMessage = string.Empty;

               string targetDirectory = Directory.GetCurrentDirectory();
               string BackupFileName = UTIL_Database.GetNewDatabaseBackupFileName();


               // The default button is No (Button2), so pressing Enter cancels; any answer other
               // than Yes leaves the database and the form untouched.
               if ( MessageBox.Show( "โปรดยืนยันเพื่อปรับเปลี่ยนฐานข้อมูลในเครื่องให้เป็นเวอร์ชัน " + APP_Config.ProductVersion + "", APP_Config.ProductTradeName + " Database Upgrade to " + APP_Config.ProductVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
               {
                    bool qubitExists = UTIL_Database.DatabaseExists( APP_Config.pharmasys2_dbName );
                    bool pharmasysExists = UTIL_Database.DatabaseExists( APP_Config.pharmasys3_dbName );
                    bool bradeLixExists = UTIL_Database.DatabaseExists( APP_Config.bradeLix_dbName );

                    // Renaming runs only while the current name is absent; if it exists, databases
                    // under the older names are left as they are.
                    if( !bradeLixExists )
                    {
                         // The version-2 name is renamed only when the version-3 name is free,
                         // since PostgreSQL rejects a rename onto an existing database name.
                         if( qubitExists && !pharmasysExists )
                         {
                              // Connects as the superuser to the postgres database because
                              // PostgreSQL cannot rename the database a session is connected to.
                              NpgsqlConnection cn = new NpgsqlConnection( UTIL_Database.GetDataConnectionString( APP_Config.PgSuperUser, UTIL_Database.GetDbAccessPassword(), "postgres" ) );

                              DTO_BASE ds = new DTO_BASE();
                              ds.Connection = cn;

                              ds.dbOpen();
                              // A false return from Execute counts as failure; the message is kept
                              // for the error box shown at the end.
                              if ( !ds.Execute( "ALTER DATABASE " + APP_Config.pharmasys2_dbName + " RENAME TO " + APP_Config.pharmasys3_dbName ) )
                              {
                                   Result = false;
                                   sErrorMessage = "ขั้นตอนการเปลี่ยนชื่อฐานข้อมูลเป็นเวอร์ชัน 3 ล้มเหลว !";
                              }
                              ds.dbClose();

                              cn.Close();
                         }

                         if ( Result )
                         {
                              // Checked again so a database renamed just above goes on to the
                              // second rename: if only pharmasys2 exists, it becomes pharmasys,
                              // this check is now true, and it becomes bradelix.
                              pharmasysExists = UTIL_Database.DatabaseExists( APP_Config.pharmasys3_dbName );

                              if ( pharmasysExists )
                              {
                                   NpgsqlConnection cn = new NpgsqlConnection( UTIL_Database.GetDataConnectionString( APP_Config.PgSuperUser, UTIL_Database.GetDbAccessPassword(), "postgres" ) );

                                   DTO_BASE ds = new DTO_BASE();
                                   ds.Connection = cn;

                                   ds.dbOpen();
                                   if ( !ds.Execute( "ALTER DATABASE " + APP_Config.pharmasys3_dbName + " RENAME TO " + APP_Config.bradeLix_dbName ) )
                                   {
                                        Result = false;
                                        sErrorMessage = "ขั้นตอนการเปลี่ยนชื่อฐานข้อมูลเป็นเวอร์ชันล่าสุดล้มเหลว !";
                                   }
                                   ds.dbClose();

                                   cn.Close();
                              }
                         }
                    }

                    if ( Result )
                    {
                         // Queried again because the renames above may have just created the
                         // current name.
                         bradeLixExists = UTIL_Database.DatabaseExists( APP_Config.bradeLix_dbName );
                         if ( bradeLixExists )
                         {
                              // This one connection, to the current database, is handed to sysUtil
                              // and to each upgrade object, and each of them opens and closes it
                              // in turn.
                              NpgsqlConnection cn = new NpgsqlConnection( UTIL_Database.GetDataConnectionString( APP_Config.PgSuperUser, UTIL_Database.GetDbAccessPassword(), APP_Config.bradeLix_dbName ) );

                              UTIL_System sysUtil = new UTIL_System();
                              sysUtil.Connection = cn;
                              sysUtil.dbOpen();

                              int currentDbVersion = sysUtil.GetDatabaseVersionNum();


                              // Example with the configured values: a database numbered at least
                              // VersionStringToInteger("3.1") but below that of "4.0.7" gets only
                              // Upgrade3_1_to_4_0.
                              if ( currentDbVersion >= UTIL_System.VersionStringToInteger( APP_Config.UpgradeFromVersion ) )
                              {
                                   if ( currentDbVersion < UTIL_System.VersionStringToInteger( APP_Config.ProductVersion ) )
                                   {
                                        Upgrade3_1_to_4_0 upgrade = new Upgrade3_1_to_4_0();
                                        upgrade.DatabaseName = APP_Config.bradeLix_dbName;
                                        upgrade.Connection = cn;
                                        upgrade.dbOpen();
                                        if ( !upgrade.Do() )
                                        {
                                             Result = false;
                                        }
                                        upgrade.dbClose();
                                   }
                                   else
                                   {
                                        // The database is already at or past the target version;
                                        // Yes reruns both steps from 2.0, while No changes nothing
                                        // and leaves Result true, so the program just exits.
                                        if ( MessageBox.Show( "ฐานข้อมูลเป็นเวอร์ชัน " + sysUtil.GetDatabaseVersion() + " อยู่แล้ว ไม่มีความจำเป็นต้องทำการอัปเกรด" + Environment.NewLine + "ต้องการยืนยันให้ดำเนินการปรับรุ่นซ้ำหรือไม่ ?", APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
                                        {
                                             if ( Result )
                                             {
                                                  Upgrade2_0_to_3_1 upgrade = new Upgrade2_0_to_3_1();
                                                  upgrade.DatabaseName = APP_Config.bradeLix_dbName;
                                                  upgrade.Connection = cn;
                                                  upgrade.dbOpen();
                                                  if ( !upgrade.Do() )
                                                  {
                                                       Result = false;
                                                  }
                                                  upgrade.dbClose();
                                             }

                                             if ( Result )
                                             {
                                                  Upgrade3_1_to_4_0 upgrade = new Upgrade3_1_to_4_0();
                                                  upgrade.DatabaseName = APP_Config.bradeLix_dbName;
                                                  upgrade.Connection = cn;
                                                  upgrade.dbOpen();
                                                  if ( !upgrade.Do() )
                                                  {
                                                       Result = false;
                                                  }
                                                  upgrade.dbClose();
                                             }
                                        }
                                   }
                              }
                              else
                              {
                                   // Below the 3.1 number, both steps run in order, and the second
                                   // runs only if the first returned true.
                                   if ( Result )
                                   {
                                        Upgrade2_0_to_3_1 upgrade = new Upgrade2_0_to_3_1();
                                        upgrade.DatabaseName = APP_Config.bradeLix_dbName;
                                        upgrade.Connection = cn;
                                        upgrade.dbOpen();
                                        if ( !upgrade.Do() )
                                        {
                                             Result = false;
                                        }
                                        upgrade.dbClose();
                                   }

                                   if ( Result )
                                   {
                                        Upgrade3_1_to_4_0 upgrade = new Upgrade3_1_to_4_0();
                                        upgrade.DatabaseName = APP_Config.bradeLix_dbName;
                                        upgrade.Connection = cn;
                                        upgrade.dbOpen();
                                        if ( !upgrade.Do() )
                                        {
                                             Result = false;
                                        }
                                        upgrade.dbClose();
                                   }

                              }

                              sysUtil.dbClose();


                         }
                         else
                         {
                              // None of the three names led to a database, so nothing is upgraded;
                              // Result stays true, so no error box follows before exit.
                              MessageBox.Show( "ไม่พบฐานข้อมูลสำหรับ " + APP_Config.ProductTradeName + " " + APP_Config.ProductVersion + "!" + Environment.NewLine + "ไม่สามารถดำเนินการต่อได้", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                         }
                    }


                    if ( !Result )
                    {
                         MessageBox.Show( sErrorMessage, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error );
                    }

                    // Reached after every confirmed run, whether it succeeded or failed, so the
                    // window never comes back for a second attempt.
                    Application.Exit();

               }


          }


          private void frmDbBackup_BackupCompleted()
          {
          }



          private void btCancel_Click( object sender, System.EventArgs e )
          {
               // Exits without touching the database or the registry.
               Application.Exit();
          }

     }
}
