// Does CamBam's part: loads the plug-in.
using System.Windows.Forms;
using CamBam.CAD;
using CamBam.Geom;
using CamBam.UI;

class Program {
	static void Main(string[] args) {
		CamBamUI ui = new CamBamUI();
		CADFile file = ui.ActiveView.CADFile;
		// Arguments come in groups. "circle x y diameter" takes four, and any other first word
		// takes five as "word x y width height" for a rectangle, so "circle 0 0 8 rect 0 0 40 20"
		// adds one of each.
		for (int i = 0; i < args.Length; i += args[i] == "circle" ? 4 : 5) {
			Point3F p = new Point3F(double.Parse(args[i + 1]), double.Parse(args[i + 2]), 0);
			if (args[i] == "circle") {
				file.Add(new Circle { Center = p, Diameter = double.Parse(args[i + 3]) });
			} else {
				file.Add(new PolyRectangle { Corner = p, Width = double.Parse(args[i + 3]), Height = double.Parse(args[i + 4]) });
			}
		}
		// Selects every shape just added, before the plug-in is loaded.
		ui.ActiveView.SelectedEntities = file.ActiveLayer.Entities.ToArray();
		CentreLines.PluginEntry.InitPlugin(ui);
		Application.Run(new Form { Text = "CamBam", Controls = { new MenuStrip { Items = { ui.Menus.mnuDraw } } } });
	}
}
