/*
 * Drives the plug-in through the Draw menu's first item and compares the text of what it adds.
 * Click sets the selection, empties the active layer, clicks the item, and returns any message
 * marker followed by the layer's entities joined by semicolons. Main returns the failure count as
 * the exit code.
 */
using System;
using System.Windows.Forms;
using CamBam.CAD;
using CamBam.Geom;
using CamBam.UI;

class Program {
	static CamBamUI ui = new CamBamUI();
	static string shown;
	static int checks, failed;

	static string Click(params Entity[] selection) {
		ui.ActiveView.SelectedEntities = selection;
		ui.ActiveView.CADFile.ActiveLayer.Entities.Clear();
		shown = "";
		ui.Menus.mnuDraw.DropDownItems[0].PerformClick();
		return shown + string.Join(";", ui.ActiveView.CADFile.ActiveLayer.Entities);
	}

	static void Check(string name, bool ok) {
		checks++;
		if (!ok) {
			failed++;
			Console.WriteLine("FAIL: " + name);
		}
	}

	static int Main() {
		// Only the message box runs a message loop.
		Application.Idle += (sender, e) => {
			// Marks that a message box appeared, so Click's result starts with "message", and
			// closing it lets PerformClick return.
			shown = "message";
			Application.OpenForms[0].Close();
		};
		CentreLines.PluginEntry.InitPlugin(ui);
		Check("menu", ui.Menus.mnuDraw.DropDownItems[0].Text == "Centre Lines");
		Circle circle = new Circle { Center = new Point3F(10, 20, 0), Diameter = 8 };
		Check("circle", Click(circle) == "Polyline (6, 20) (14, 20);Polyline (10, 24) (10, 16)");
		PolyRectangle rect = new PolyRectangle { Width = 40, Height = 20, CornerRadius = 5 };
		ui.ActiveView = new CADView();
		Check("rectangle", Click(rect) == "Polyline (20, 0) (20, 20);Polyline (40, 10) (0, 10)");
		// A mixed selection and a bare polyline must each show only the message and add nothing,
		// giving "messagemessage".
		Check("other", Click(circle, rect) + Click(new Polyline()) == "messagemessage");
		Console.WriteLine(checks - failed + " passed, " + failed + " failed");
		return failed;
	}
}
