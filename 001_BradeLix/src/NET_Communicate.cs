/*
 * Minimized form that runs a small TCP echo service on port 8050. Loading the form starts the
 * listener and a worker thread. The worker accepts one client and, for each read that holds
 * exactly the text GETREGNUM, writes those bytes back. Closing the form closes the stream, client
 * and listener, which makes the worker's blocking calls fail and ends the thread. The client,
 * stream and listener fields are shared between the UI thread and the worker.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;

namespace BradeLix {
    public class NET_Communicate : System.Windows.Forms.Form {

        /// <summary>
        /// Fixed TCP port; the listener binds it on every network interface.
        /// </summary>
        int port = 8050;
        TcpListener myListener = null;
        NetworkStream ns = null;
        TcpClient client = null;
        Thread th = null;

        public NET_Communicate() {
            InitializeComponent();
        }

        /// <summary>
        /// The listener starts before the thread, so connections can queue before AcceptTcpClient
        /// runs. A bind failure is only written to tbxInfo.
        /// </summary>
        private void NET_Communicate_Load(object sender, EventArgs e) {
            try {
                myListener = new TcpListener(port);
                myListener.Start();

                //Start thread
                th = new Thread(new System.Threading.ThreadStart(StartListen));
                th.Start();

            } catch (Exception ex) {
                tbxInfo.Text += @"An Exception Occurred while Listening :" + ex.ToString();
            }
        }


        public void StartListen() {
            int iRx = 0;
            byte[] localdata = new byte[1024];
            string localdata2 = string.Empty;

            try {
                // Blocks until one client connects. Only this first client is ever served.
                client = myListener.AcceptTcpClient();  //Pending for connection
                ns = client.GetStream();

                while (true) {
                    localdata = new byte[1024];
                    iRx = ns.Read(localdata, 0, localdata.Length);      //Read from ns
                    localdata2 = System.Text.Encoding.ASCII.GetString(localdata, 0, iRx); //convert byte to string

                    // Read returns 0 when the client closes, which ends the loop.
                    if (iRx > 0) {
                        // The whole chunk must equal GETREGNUM exactly. A command split over two
                        // reads, or sent with a trailing newline, matches nothing and gets no
                        // reply.
                        switch (localdata2) {
                            case "GETREGNUM":
                                ns.Write(localdata, 0, iRx);    //Send Data back to Client
                                break;
                        }
                    } else {
                        break;
                    }
                }
            } catch (Exception) {
                // The listener or stream was closed when the form closed.
            }
        }



        #region Dispose
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion



        #region Window Form Generated


        private System.Windows.Forms.TextBox tbxInfo;
        private void InitializeComponent() {
            this.tbxInfo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbxInfo
            // 
            this.tbxInfo.Location = new System.Drawing.Point(12, 12);
            this.tbxInfo.Multiline = true;
            this.tbxInfo.Name = "tbxInfo";
            this.tbxInfo.Size = new System.Drawing.Size(262, 79);
            this.tbxInfo.TabIndex = 0;
            // 
            // NET_Communicate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 103);
            this.Controls.Add(this.tbxInfo);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Name = "NET_Communicate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NET_Communicate";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.NET_Communicate_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NET_Communicate_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void NET_Communicate_FormClosed(object sender, FormClosedEventArgs e) {
            if (ns != null) ns.Close();
            if (client != null) client.Close();
            if (myListener != null) myListener.Stop();
        }

    }
}
