namespace QuickConfigParametro
{
    partial class FrmPrincipal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvParametro = new System.Windows.Forms.DataGridView();
            this.cmbServico = new System.Windows.Forms.ComboBox();
            this.lblServico = new System.Windows.Forms.Label();
            this.lblDescricaoParametro = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParametro)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvParametro
            // 
            this.dgvParametro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParametro.Location = new System.Drawing.Point(12, 89);
            this.dgvParametro.Name = "dgvParametro";
            this.dgvParametro.Size = new System.Drawing.Size(659, 404);
            this.dgvParametro.TabIndex = 0;
            this.dgvParametro.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParametro_CellClick);
            this.dgvParametro.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParametro_CellEndEdit);
            this.dgvParametro.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParametro_CellEnter);
            this.dgvParametro.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvParametro_CellValidating);
            this.dgvParametro.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParametro_CellValueChanged);
            // 
            // cmbServico
            // 
            this.cmbServico.FormattingEnabled = true;
            this.cmbServico.Location = new System.Drawing.Point(91, 12);
            this.cmbServico.Name = "cmbServico";
            this.cmbServico.Size = new System.Drawing.Size(209, 21);
            this.cmbServico.TabIndex = 1;
            this.cmbServico.SelectedIndexChanged += new System.EventHandler(this.cmbServico_SelectedIndexChanged);
            this.cmbServico.SelectionChangeCommitted += new System.EventHandler(this.cmbServico_SelectionChangeCommitted);
            // 
            // lblServico
            // 
            this.lblServico.AutoSize = true;
            this.lblServico.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServico.Location = new System.Drawing.Point(12, 13);
            this.lblServico.Name = "lblServico";
            this.lblServico.Size = new System.Drawing.Size(73, 20);
            this.lblServico.TabIndex = 2;
            this.lblServico.Text = "Serviço:";
            // 
            // lblDescricaoParametro
            // 
            this.lblDescricaoParametro.Location = new System.Drawing.Point(16, 36);
            this.lblDescricaoParametro.Name = "lblDescricaoParametro";
            this.lblDescricaoParametro.Size = new System.Drawing.Size(655, 48);
            this.lblDescricaoParametro.TabIndex = 3;
            // 
            // FrmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 508);
            this.Controls.Add(this.lblDescricaoParametro);
            this.Controls.Add(this.lblServico);
            this.Controls.Add(this.cmbServico);
            this.Controls.Add(this.dgvParametro);
            this.Name = "FrmPrincipal";
            this.Text = "Quick Config Parâmetro";
            this.Load += new System.EventHandler(this.FrmPrincipal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParametro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvParametro;
        private System.Windows.Forms.ComboBox cmbServico;
        private System.Windows.Forms.Label lblServico;
        private System.Windows.Forms.Label lblDescricaoParametro;
    }
}
