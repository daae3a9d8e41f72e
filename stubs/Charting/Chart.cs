namespace System.Windows.Forms.DataVisualization.Charting
{
}
