namespace SolraRel.GUI
{
   partial class frmCommMapView
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
         System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
         System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommMapView));
         this.myPanel_map = new SolraRel.Utilities.MyPanel();
         this.label_MapScale = new System.Windows.Forms.Label();
         this.chartMap = new System.Windows.Forms.DataVisualization.Charting.Chart();
         this.myPanel_map.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.chartMap)).BeginInit();
         this.SuspendLayout();
         // 
         // myPanel_map
         // 
         this.myPanel_map.Controls.Add(this.label_MapScale);
         this.myPanel_map.Controls.Add(this.chartMap);
         this.myPanel_map.Location = new System.Drawing.Point(12, 12);
         this.myPanel_map.Name = "myPanel_map";
         this.myPanel_map.Size = new System.Drawing.Size(605, 325);
         this.myPanel_map.TabIndex = 0;
         this.myPanel_map.Paint += new System.Windows.Forms.PaintEventHandler(this.myPanel_map_Paint);
         // 
         // label_MapScale
         // 
         this.label_MapScale.AutoSize = true;
         this.label_MapScale.Location = new System.Drawing.Point(270, 305);
         this.label_MapScale.Name = "label_MapScale";
         this.label_MapScale.Size = new System.Drawing.Size(0, 13);
         this.label_MapScale.TabIndex = 1;
         // 
         // chartMap
         // 
         chartArea1.Name = "ChartArea1";
         this.chartMap.ChartAreas.Add(chartArea1);
         legend1.Name = "Legend1";
         this.chartMap.Legends.Add(legend1);
         this.chartMap.Location = new System.Drawing.Point(3, 3);
         this.chartMap.Name = "chartMap";
         series1.ChartArea = "ChartArea1";
         series1.Legend = "Legend1";
         series1.Name = "SeriesMap";
         this.chartMap.Series.Add(series1);
         this.chartMap.Size = new System.Drawing.Size(600, 300);
         this.chartMap.TabIndex = 0;
         this.chartMap.Text = "chart1";
         this.chartMap.MouseEnter += new System.EventHandler(this.chartMap_MouseEnter);
         this.chartMap.MouseLeave += new System.EventHandler(this.chartMap_MouseLeave);
         this.chartMap.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.chartMap_MouseWheel);
         // 
         // frmCommMapView
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(624, 342);
         this.Controls.Add(this.myPanel_map);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "frmCommMapView";
         this.Text = "frmCommMapView";
         this.Load += new System.EventHandler(this.frmCommMapView_Load);
         this.myPanel_map.ResumeLayout(false);
         this.myPanel_map.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.chartMap)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion

      private SolraRel.Utilities.MyPanel myPanel_map;
      private System.Windows.Forms.DataVisualization.Charting.Chart chartMap;
      private System.Windows.Forms.Label label_MapScale;
   }
}
