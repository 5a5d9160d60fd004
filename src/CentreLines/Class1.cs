/*
 * Adds a "Centre Lines" item to the Draw menu, and each click builds a fresh Myplugin that reads
 * the active view and its file. The selection must be exactly one circle or poly-rectangle,
 * otherwise a message is shown. Before drawing, an undo point is set and the active layer's
 * entities are handed to the undo buffer. Two crossing polylines at Z 0 are then added to the file
 * and the view is refreshed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CamBam.CAD;
using CamBam.UI;
using CamBam.Geom;
using CamBam.Actions;
using CamBam;
using CamBam.Util;

namespace CentreLines {
	public class PluginEntry {
		// EntryPoint - Do not Remove
		public static void InitPlugin(CamBamUI ui) {
			ToolStripMenuItem mnu = new ToolStripMenuItem();
			mnu.Text = "Centre Lines";
			mnu.Click += plugin_clicked;
			
			// Draw menu
			ui.Menus.mnuDraw.DropDownItems.Add(mnu);
		}
		
		public static void plugin_clicked(object sender, EventArgs e) {
			Myplugin myplugin = new Myplugin();
			myplugin.main();
		}
	}
	
	public class Myplugin {
		/// <summary>
		/// Both fields are set when the object is built, so each click reads the view that is
		/// active at that moment.
		/// </summary>
		private ICADView view = CamBamUI.MainUI.ActiveView;
		private CADFile myfile = CamBamUI.MainUI.ActiveView.CADFile;
		
		public void main() {
			// Zero or several selected entities both end here, so the loop below only ever sees
			// one entity.
			if (view.SelectedEntities.Length != 1) {
				message();
			} else {
				foreach (Entity e in view.SelectedEntities) {
					if (e is PolyRectangle) {
						CamBamUI.MainUI.UndoBuffer.AddUndoPoint(TextTranslation.Translate("Undo Rectangle Centre Lines"));
						CamBamUI.MainUI.UndoBuffer.Add(myfile.ActiveLayer.Entities);
						draw_centrelines_rectangle(e);
					} else if (e is Circle) {
						CamBamUI.MainUI.UndoBuffer.AddUndoPoint(TextTranslation.Translate("Undo Circle Centre Lines"));
						CamBamUI.MainUI.UndoBuffer.Add(myfile.ActiveLayer.Entities);
						draw_centrelines_circle(e);
					} else {
						message();
					}
				}
			}
		}
		
		private void draw_centrelines_circle(Entity circle) {
			Circle Ucircle = new Circle();
			Point3F Pcircle;
			Point3F East, West, North, South;
			double CircleRadius;
			
			Polyline vertical = new Polyline();
			Polyline horizontal = new Polyline();
			
			Ucircle.CloneFrom(circle);
			Pcircle = Ucircle.GetCentroid();
			CircleRadius = Ucircle.Diameter / 2;
			// The four points are the ends of the horizontal and vertical diameters; centre (10,5)
			// with diameter 8 gives radius 4, West (6,5), East (14,5), North (10,9) and South
			// (10,1).
			West = new Point3F(Pcircle.X - CircleRadius, Pcircle.Y, 0);
			East = new Point3F(Pcircle.X + CircleRadius, Pcircle.Y, 0);
			North = new Point3F(Pcircle.X, Pcircle.Y + CircleRadius, 0);
			South = new Point3F(Pcircle.X, Pcircle.Y - CircleRadius, 0);
			
			vertical.Add(North);
			vertical.Add(South);
			horizontal.Add(West);
			horizontal.Add(East);
			
			myfile.Add(horizontal);
			myfile.Add(vertical);
			
			view.RefreshView();		
		}
		
		private void draw_centrelines_rectangle(Entity polyrect) {
			PolyRectangle Upolyrect = new PolyRectangle();
			Polyline[] polylines;
			PolylineItem[] corners = new PolylineItem[4];
			Polyline sideAB = new Polyline(), sideBC = new Polyline();
			Polyline sideCD = new Polyline(), sideDA = new Polyline();
			Polyline P1 = new Polyline(), P2 = new Polyline();

			Upolyrect.CloneFrom(polyrect);
			Upolyrect.CornerRadius = 0;
			polylines = Upolyrect.ConvertToPolylines(true);

			// Points 0 to 3 of the first polyline are taken in order as A, B, C, D, so AB and CD
			// are opposite sides, as are BC and DA.
			for (int i = 0; i < 4; ++i) {
				corners[i] = polylines[0].Points[i];
			}

			Point3F A = new Point3F(corners[0].Point.X, corners[0].Point.Y, 0);
			Point3F B = new Point3F(corners[1].Point.X, corners[1].Point.Y, 0);
			Point3F C = new Point3F(corners[2].Point.X, corners[2].Point.Y, 0);
			Point3F D = new Point3F(corners[3].Point.X, corners[3].Point.Y, 0);

			sideAB.Add(A);
			sideAB.Add(B);
			sideBC.Add(B);
			sideBC.Add(C);
			sideCD.Add(C);
			sideCD.Add(D);
			sideDA.Add(D);
			sideDA.Add(A);
			
			// For corners (0,0), (4,0), (4,2), (0,2), the side centroids give P1 from (2,0) to
			// (2,2) and P2 from (4,1) to (0,1).
			P1.Add(sideAB.GetCentroid());
			P1.Add(sideCD.GetCentroid());
			P2.Add(sideBC.GetCentroid());
			P2.Add(sideDA.GetCentroid());
			
			myfile.Add(P1);
			myfile.Add(P2);

			view.RefreshView();
		}
		
		private void message() {
			MessageBox.Show(TextTranslation.Translate("Please select 1 Circle or Polyrectangle"));
		}
	}
	
}
