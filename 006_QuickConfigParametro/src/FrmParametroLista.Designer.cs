namespace QuickConfigParametro
{
    partial class FrmParametroLista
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
            this.dgvParametro = new System.Windows.Forms.DataGridView();
            this.txtIncluir = new System.Windows.Forms.TextBox();
            this.lblIncluir = new System.Windows.Forms.Label();
            this.btnIncluir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParametro)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvParametro
            // 
            this.dgvParametro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParametro.Location = new System.Drawing.Point(12, 39);
            this.dgvParametro.Name = "dgvParametro";
            this.dgvParametro.Size = new System.Drawing.Size(431, 303);
            this.dgvParametro.TabIndex = 1;
            this.dgvParametro.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgvParametro_PreviewKeyDown);
            // 
            // txtIncluir
            // 
            this.txtIncluir.Location = new System.Drawing.Point(93, 13);
            this.txtIncluir.Name = "txtIncluir";
            this.txtIncluir.Size = new System.Drawing.Size(100, 20);
            this.txtIncluir.TabIndex = 2;
            // 
            // lblIncluir
            // 
            this.lblIncluir.AutoSize = true;
            this.lblIncluir.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncluir.Location = new System.Drawing.Point(12, 13);
            this.lblIncluir.Name = "lblIncluir";
            this.lblIncluir.Size = new System.Drawing.Size(80, 18);
            this.lblIncluir.TabIndex = 3;
            this.lblIncluir.Text = "Novo item:";
            // 
            // btnIncluir
            // 
            this.btnIncluir.Location = new System.Drawing.Point(200, 12);
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.Size = new System.Drawing.Size(75, 23);
            this.btnIncluir.TabIndex = 4;
            this.btnIncluir.Text = "Incluir";
            this.btnIncluir.UseVisualStyleBackColor = true;
            this.btnIncluir.Click += new System.EventHandler(this.btnIncluir_Click);
            // 
            // FrmParametroLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 354);
            this.Controls.Add(this.btnIncluir);
            this.Controls.Add(this.lblIncluir);
            this.Controls.Add(this.txtIncluir);
            this.Controls.Add(this.dgvParametro);
            this.Name = "FrmParametroLista";
            this.Text = "FrmParametroLista";
            this.Load += new System.EventHandler(this.FrmParametroLista_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParametro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvParametro;
        private System.Windows.Forms.TextBox txtIncluir;
        private System.Windows.Forms.Label lblIncluir;
        private System.Windows.Forms.Button btnIncluir;
    }
}
