// Stand-in for CamBam, which can't be had here: just the members called.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CamBam.Actions;
using CamBam.CAD;
using CamBam.Geom;

namespace CamBam.Geom {
	public struct Point3F {
		public double X, Y, Z;
		public Point3F(double x, double y, double z) {
			X = x;
			Y = y;
			Z = z;
		}
	}
}

namespace CamBam.CAD {
	public class Entity {
		public void CloneFrom(Entity other) {
			foreach (System.Reflection.FieldInfo field in GetType().GetFields()) {
				field.SetValue(this, field.GetValue(other));
			}
		}
	}

	public class Circle : Entity {
		public Point3F Center;
		public double Diameter;
		public Point3F GetCentroid() {
			return Center;
		}
	}

	public class PolyRectangle : Entity {
		public Point3F Corner;
		public double Width, Height, CornerRadius;
		public Polyline[] ConvertToPolylines(bool closed) {
			Polyline p = new Polyline();
			double r = CornerRadius, x0 = Corner.X, y0 = Corner.Y, x1 = x0 + Width, y1 = y0 + Height;
			// With a radius, each corner becomes a straight cut between points r in from it,
			// whereas CamBam draws rounded corners as arcs.
			double[] x = { x0 + r, x1 - r, x1, x1, x1 - r, x0 + r, x0, x0 }, y = { y0, y0, y0 + r, y1 - r, y1, y1, y1 - r, y0 + r };
			// With no radius, only the corners.
			for (int i = 0; i < 8; i += r == 0 ? 2 : 1) {
				p.Add(new Point3F(x[i], y[i], Corner.Z));
			}
			return new Polyline[] { p };
		}
	}

	public class PolylineItem {
		public Point3F Point;
	}

	public class Polyline : Entity {
		public List<PolylineItem> Points = new List<PolylineItem>();
		public void Add(Point3F point) {
			Points.Add(new PolylineItem { Point = point });
		}
		public Point3F GetCentroid() {
			Point3F c = new Point3F();
			foreach (PolylineItem i in Points) {
				c.X += i.Point.X / Points.Count;
				c.Y += i.Point.Y / Points.Count;
			}
			return c;
		}
		public override string ToString() {
			string s = "Polyline";
			foreach (PolylineItem i in Points) {
				s += " (" + i.Point.X + ", " + i.Point.Y + ")";
			}
			return s;
		}
	}

	public class Layer {
		public List<Entity> Entities = new List<Entity>();
	}

	public class CADFile {
		public Layer ActiveLayer = new Layer();
		public void Add(Entity entity) {
			ActiveLayer.Entities.Add(entity);
		}
	}
}

namespace CamBam.Actions {
	public class UndoBuffer {
		/// <summary>
		/// Both methods do nothing in this stub, whereas CamBam records undo states.
		/// </summary>
		public void AddUndoPoint(string name) {
		}
		public void Add(List<Entity> entities) {
		}
	}
}

namespace CamBam.Util {
	public class TextTranslation {
		public static string Translate(string text) {
			return text;
		}
	}
}

namespace CamBam.UI {
	public interface ICADView {
		Entity[] SelectedEntities { get; }
		CADFile CADFile { get; }
		void RefreshView();
	}

	public class CADView : ICADView {
		public Entity[] SelectedEntities { get; set; }
		public CADFile CADFile { get; } = new CADFile();
		/// <summary>
		/// Prints each entity instead of redrawing the view as CamBam does.
		/// </summary>
		public void RefreshView() {
			foreach (Entity e in CADFile.ActiveLayer.Entities) {
				Console.WriteLine(e);
			}
		}
	}

	public class Menus {
		public ToolStripMenuItem mnuDraw = new ToolStripMenuItem("Draw");
	}

	public class CamBamUI {
		public static CamBamUI MainUI;
		public Menus Menus = new Menus();
		public CADView ActiveView = new CADView();
		public UndoBuffer UndoBuffer = new UndoBuffer();
		public CamBamUI() {
			MainUI = this;
		}
	}
}
