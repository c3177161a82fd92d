namespace Alrelor
{
    partial class SetupConnection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupConnection));
            this.Title = new System.Windows.Forms.Label();
            this.UrlLabel = new System.Windows.Forms.Label();
            this.TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.UrlTextBox = new System.Windows.Forms.TextBox();
            this.TestConnectionButton = new System.Windows.Forms.Button();
            this.AcceptConnectionButton = new System.Windows.Forms.Button();
            this.CancelSetupConnectionButton = new System.Windows.Forms.Button();
            this.TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Title.AutoSize = true;
            this.TableLayoutPanel.SetColumnSpan(this.Title, 3);
            this.Title.Font = new System.Drawing.Font("Liberation Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Title.Location = new System.Drawing.Point(107, 0);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(303, 30);
            this.Title.TabIndex = 0;
            this.Title.Text = "Podešavanje test konekcije";
            // 
            // UrlLabel
            // 
            this.UrlLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.UrlLabel.AutoSize = true;
            this.UrlLabel.Location = new System.Drawing.Point(9, 82);
            this.UrlLabel.Name = "UrlLabel";
            this.UrlLabel.Size = new System.Drawing.Size(50, 14);
            this.UrlLabel.TabIndex = 0;
            this.UrlLabel.Text = "Test Url:";
            // 
            // TableLayoutPanel
            // 
            this.TableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.TableLayoutPanel.ColumnCount = 5;
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.TableLayoutPanel.Controls.Add(this.UrlLabel, 0, 1);
            this.TableLayoutPanel.Controls.Add(this.Title, 1, 0);
            this.TableLayoutPanel.Controls.Add(this.UrlTextBox, 1, 1);
            this.TableLayoutPanel.Controls.Add(this.TestConnectionButton, 1, 2);
            this.TableLayoutPanel.Controls.Add(this.AcceptConnectionButton, 2, 2);
            this.TableLayoutPanel.Controls.Add(this.CancelSetupConnectionButton, 3, 2);
            this.TableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.TableLayoutPanel.Name = "TableLayoutPanel";
            this.TableLayoutPanel.RowCount = 3;
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.TableLayoutPanel.Size = new System.Drawing.Size(520, 180);
            this.TableLayoutPanel.TabIndex = 0;
            // 
            // UrlTextBox
            // 
            this.UrlTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.UrlTextBox.BackColor = System.Drawing.Color.White;
            this.TableLayoutPanel.SetColumnSpan(this.UrlTextBox, 3);
            this.UrlTextBox.ForeColor = System.Drawing.Color.Black;
            this.UrlTextBox.Location = new System.Drawing.Point(65, 79);
            this.UrlTextBox.MaxLength = 255;
            this.UrlTextBox.Name = "UrlTextBox";
            this.UrlTextBox.Size = new System.Drawing.Size(388, 21);
            this.UrlTextBox.TabIndex = 0;
            this.UrlTextBox.Enter += new System.EventHandler(this.UrlTextBox_Enter);
            this.UrlTextBox.Leave += new System.EventHandler(this.UrlTextBox_Leave);
            // 
            // TestConnectionButton
            // 
            this.TestConnectionButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TestConnectionButton.AutoSize = true;
            this.TestConnectionButton.BackColor = System.Drawing.SystemColors.Control;
            this.TestConnectionButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TestConnectionButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TestConnectionButton.Location = new System.Drawing.Point(65, 138);
            this.TestConnectionButton.Name = "TestConnectionButton";
            this.TestConnectionButton.Size = new System.Drawing.Size(75, 24);
            this.TestConnectionButton.TabIndex = 1;
            this.TestConnectionButton.Text = "Test";
            this.TestConnectionButton.UseVisualStyleBackColor = false;
            this.TestConnectionButton.Click += new System.EventHandler(this.TestConnectionButton_Click);
            // 
            // AcceptConnectionButton
            // 
            this.AcceptConnectionButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.AcceptConnectionButton.AutoSize = true;
            this.AcceptConnectionButton.BackColor = System.Drawing.SystemColors.Control;
            this.AcceptConnectionButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AcceptConnectionButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AcceptConnectionButton.Location = new System.Drawing.Point(285, 138);
            this.AcceptConnectionButton.Name = "AcceptConnectionButton";
            this.AcceptConnectionButton.Size = new System.Drawing.Size(75, 24);
            this.AcceptConnectionButton.TabIndex = 2;
            this.AcceptConnectionButton.Text = "Prihvati";
            this.AcceptConnectionButton.UseVisualStyleBackColor = false;
            this.AcceptConnectionButton.Click += new System.EventHandler(this.AcceptConnectionButton_Click);
            // 
            // CancelSetupConnectionButton
            // 
            this.CancelSetupConnectionButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CancelSetupConnectionButton.AutoSize = true;
            this.CancelSetupConnectionButton.BackColor = System.Drawing.SystemColors.Control;
            this.CancelSetupConnectionButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelSetupConnectionButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CancelSetupConnectionButton.Location = new System.Drawing.Point(378, 138);
            this.CancelSetupConnectionButton.Name = "CancelSetupConnectionButton";
            this.CancelSetupConnectionButton.Size = new System.Drawing.Size(75, 24);
            this.CancelSetupConnectionButton.TabIndex = 3;
            this.CancelSetupConnectionButton.Text = "Poništi";
            this.CancelSetupConnectionButton.UseVisualStyleBackColor = false;
            this.CancelSetupConnectionButton.Click += new System.EventHandler(this.CancelSetupConnectionButton_Click);
            // 
            // SetupConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGreen;
            this.BackgroundImage = global::PelneBex.Properties.Resources.ConnectionTest_background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(544, 201);
            this.Controls.Add(this.TableLayoutPanel);
            this.Font = new System.Drawing.Font("Liberation Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(640, 320);
            this.MinimumSize = new System.Drawing.Size(560, 240);
            this.Name = "SetupConnection";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Podešavanje internet test konekcije";
            this.Activated += new System.EventHandler(this.SetupConnection_Activated);
            this.TableLayoutPanel.ResumeLayout(false);
            this.TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel;
        private System.Windows.Forms.Label UrlLabel;
        private System.Windows.Forms.TextBox UrlTextBox;
        private System.Windows.Forms.Button TestConnectionButton;
        private System.Windows.Forms.Button AcceptConnectionButton;
        private System.Windows.Forms.Button CancelSetupConnectionButton;
    }
}
