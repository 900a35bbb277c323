/*
 * Shows a dialog that lists file templates grouped by language, each item carrying its starting
 * text, and hands the chosen one back through public fields. On load the groups are added in a
 * fixed order, and then createTemplate builds each item. An item's text comes from an embedded
 * resource, from a default ScriptConfig serialized as JSON, or from a fixed placeholder line.
 * Selecting a single item copies its text, its key and an editor type taken from its group into
 * the fields, and enables Create. Create or a double-click then closes the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace pickle {

	/// <summary>
	/// Dialog for picking a template. After an OK result, the caller reads selectedType,
	/// templateText and templateName.
	/// </summary>
	public class frmNew : Form
	{

		#region "Private Variables:"
		/// <summary>
		/// Owns the image list created in InitializeComponent; Dispose releases it through this
		/// container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.ListView lvNew;
		private System.Windows.Forms.ImageList imlLarge;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// selectedType starts as other, and the two strings start empty until a single item is
		/// selected.
		/// </summary>
		public pickle.scite.EditorType selectedType = pickle.scite.EditorType.other;
		public string templateText = "";
		public string templateName = "";
		#endregion

		#region "Constructor"

		public frmNew()
		{
			// InitializeComponent also hooks Load, so groups and items are built only when the
			// form loads, not in the constructor.
			InitializeComponent();
		}
		#endregion

		#region "Event Handlers:"
		private void frmNew_Load(object sender, EventArgs e)
		{
			pickle.core.tools.ErrHelper.source = "";
			// createTemplate picks groups by index, so the order here is fixed: 0 General, 1
			// Gherkin, 2 PHP, 3 JavaScript, 4 HTML, 5 JSON, 6 YML, 7 TestPlans. These groups must
			// exist before any createTemplate call.
			lvNew.Groups.Add("General", "General");
			lvNew.Groups.Add("Gherkin","Gherkin Scripts");
			lvNew.Groups.Add("PHP", "PHP Scripts");
			lvNew.Groups.Add("JavaScript", "JavaScript");
			lvNew.Groups.Add("HTML", "HTML Document");
			lvNew.Groups.Add("JSON", "JSON Data File");
			lvNew.Groups.Add("YML", "YML Config File");
			lvNew.Groups.Add("TestPlans", "Test Plans");
			// Within each group, items appear in the order of these calls. For example, Basic JSON
			// Document comes before Script Driver Configuration in the JSON group.
			this.createTemplate("Empty Text Document", "A blank document.", "blankDoc", pickle.scite.EditorType.other);
			this.createTemplate("Basic PHP Script", "A basic PHP script.", "blankPHP", pickle.scite.EditorType.php);
			this.createTemplate("Basic Gherkin Script", "A basic gherkin test script.", "blankGherkin", pickle.scite.EditorType.gherkin);
			this.createTemplate("Basic JSON Document", "A basic JSON document.", "blankJSON", pickle.scite.EditorType.json);
			this.createTemplate("Basic HTML Document", "A basic document.", "blankHTML", pickle.scite.EditorType.hmtl);
			this.createTemplate("Basic YML Configuration", "A basic Configuration.", "blankYML", pickle.scite.EditorType.yml);
			
			this.createTemplate("Cashpoint Example", "A basic example for testing a cashpoint.", "GherkinCashpoint", pickle.scite.EditorType.gherkin);
			this.createTemplate("Behat Example", "Example from the Behat site.", "GherkinBehat", pickle.scite.EditorType.gherkin);
			this.createTemplate("Table Example", "Example using tables from the Behat site.", "GherkinBehatTable", pickle.scite.EditorType.gherkin);
			this.createTemplate("Instructions Example", "Example using pickle instructions to direct a tester.", "GherkinPickleInstructions", pickle.scite.EditorType.gherkin);
			this.createTemplate("Complete Example", "Example using the key gherkin features.", "GherkinPickleAll", pickle.scite.EditorType.gherkin);
			this.createTemplate("Blank Test Plan", "A blank test plan.", "TestPlanBlank", pickle.scite.EditorType.testplan);
			this.createTemplate("Script Driver Configuration", "A JSON document that allows you to sed defaults for executing scripts.", "cfgJSON", pickle.scite.EditorType.json);
			this.createTemplate("Blank JavaScript Document", "A blank JavaScript Document.", "jsPlain", pickle.scite.EditorType.javascript);
		}

		/// <summary>
		/// Adds one list item. SubItems[2] holds the template key and Tag holds the starting text;
		/// the selection handler reads both back. Any type without a branch below stays in General
		/// with image 5.
		/// </summary>
		private void createTemplate(string name, string description, string template, pickle.scite.EditorType type)
		{
			// The item's own text is SubItems[0], so the description lands at index 1 and the
			// template key at index 2.
			ListViewItem t = new ListViewItem(name);
			t.SubItems.Add(description);
			t.SubItems.Add(template);
			t.ToolTipText = description;
			// These are the General defaults. Each branch below tests a different type, so at most
			// one of them overrides both the image and the group.
			t.ImageIndex = 5;
			t.Group = lvNew.Groups[0];

			if (type == pickle.scite.EditorType.gherkin)
			{
				t.ImageIndex = 0;
				t.Group = lvNew.Groups[1];
			}

			if (type == pickle.scite.EditorType.php)
			{
				t.ImageIndex = 1;
				t.Group = lvNew.Groups[2];
			}

			if (type == pickle.scite.EditorType.hmtl)
			{
				t.ImageIndex = 2;
				// Group indexes follow the load order, so HTML is 4 while JavaScript, added
				// earlier, is 3.
				t.Group = lvNew.Groups[4];
			}

			if (type == pickle.scite.EditorType.json)
			{
				t.ImageIndex = 3;
				t.Group = lvNew.Groups[5];
			}

			if (type == pickle.scite.EditorType.yml)
			{
				t.ImageIndex = 4;
				t.Group = lvNew.Groups[6];
			}

			if (type == pickle.scite.EditorType.javascript)
			{
				t.ImageIndex = 8;
				t.Group = lvNew.Groups[3];
			}

			if (type == pickle.scite.EditorType.testplan)
			{
				t.ImageIndex = 7;
				t.Group = lvNew.Groups[7];
			}

			// Test plans and JavaScript never read a resource, and cfgJSON skips it too. Those
			// three get their text from the assignments below instead.
			string texttemplate = "";
			// Every other template must be embedded as "pickle.newTemplates.<key>.txt". The catch
			// only covers the read itself, not opening the stream.
			if ((type != pickle.scite.EditorType.testplan) && (template != "cfgJSON") && (type != pickle.scite.EditorType.javascript))
			{
				Assembly _assembly = Assembly.GetExecutingAssembly();
				// For example, the key blankPHP gives the resource name
				// pickle.newTemplates.blankPHP.txt.
				string resourceName = "pickle.newTemplates." + template + ".txt";
				using (Stream stream = _assembly.GetManifestResourceStream(resourceName))
				using (StreamReader reader = new StreamReader(stream))
				{
					try
					{
						texttemplate = reader.ReadToEnd();
					}
					catch { texttemplate = ""; }
				}
			}

			// The script driver config is built from a default ScriptConfig instead of a resource.
			if ((type == pickle.scite.EditorType.json) && (template == "cfgJSON"))
			{
				texttemplate = (new pickle.core.ScriptConfig()).asJSON();
			}

			if (type == pickle.scite.EditorType.testplan)
			{
				texttemplate = "Create the test plan template decribed.";
			}

			if (type == pickle.scite.EditorType.javascript)
			{
				texttemplate = "Create the JavaScript file described.";
			}

			// Tag carries the starting text to the selection handler, which casts it back to
			// string.
			t.Tag = texttemplate;
			lvNew.Items.Add(t);
		}

		/// <summary>
		/// OK is enabled only while exactly one item is selected. The editor type comes from the
		/// group name, not from the type given to createTemplate. Items in General fall back to
		/// other.
		/// </summary>
		private void lvNew_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With zero or several items selected, Create is disabled and templateText is cleared.
			// templateName and selectedType keep their previous values.
			if (lvNew.SelectedItems.Count != 1)
			{
				cmdOK.Enabled = false;
				templateText = "";
				return;
			}

			cmdOK.Enabled = true;
			templateText = (string)lvNew.SelectedItems[0].Tag;
			templateName = lvNew.SelectedItems[0].SubItems[2].Text;
			// The type is reset first, and at most one group name can match after that. For
			// example, Script Driver Configuration sits in the JSON group, so it yields json.
			selectedType = pickle.scite.EditorType.other;

			if (lvNew.SelectedItems[0].Group.Name == "Gherkin")
				selectedType = pickle.scite.EditorType.gherkin;

			if (lvNew.SelectedItems[0].Group.Name == "PHP")
				selectedType = pickle.scite.EditorType.php;

			if (lvNew.SelectedItems[0].Group.Name == "HTML")
				selectedType = pickle.scite.EditorType.hmtl;

			if (lvNew.SelectedItems[0].Group.Name == "JSON")
				selectedType = pickle.scite.EditorType.json;

			if (lvNew.SelectedItems[0].Group.Name == "YML")
				selectedType = pickle.scite.EditorType.yml;

			if (lvNew.SelectedItems[0].Group.Name == "TestPlans")
				selectedType = pickle.scite.EditorType.testplan;

			if (lvNew.SelectedItems[0].Group.Name == "JavaScript")
				selectedType = pickle.scite.EditorType.javascript;
		}

		/// <summary>
		/// Double-click works like Create, and only when there is a single selection.
		/// </summary>
		private void lvNew_DoubleClick(object sender, EventArgs e)
		{
			// The caller reads the result fields, which hold whatever the selection handler last
			// set.
			if (lvNew.SelectedItems.Count == 1)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}
		#endregion

		#region "Helper Functions"
		/// <summary>
		/// Managed parts, here the image list, are released only when disposing is true. The base
		/// form is disposed in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// cmdOK carries DialogResult OK and cmdCancel carries Cancel, so clicking either one
		/// closes the dialog with that result without any click handler. cmdOK starts disabled
		/// until a selection enables it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNew));
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.lvNew = new System.Windows.Forms.ListView();
			this.imlLarge = new System.Windows.Forms.ImageList(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();

			this.panel1.Controls.Add(this.cmdCancel);
			this.panel1.Controls.Add(this.cmdOK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(10, 337);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(497, 48);
			this.panel1.TabIndex = 0;

			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(338, 13);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 1;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;

			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Enabled = false;
			this.cmdOK.Location = new System.Drawing.Point(419, 13);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 0;
			this.cmdOK.Text = "Create";
			this.cmdOK.UseVisualStyleBackColor = true;

			this.lvNew.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvNew.LargeImageList = this.imlLarge;
			this.lvNew.Location = new System.Drawing.Point(10, 30);
			this.lvNew.Name = "lvNew";
			this.lvNew.ShowItemToolTips = true;
			this.lvNew.Size = new System.Drawing.Size(497, 307);
			this.lvNew.TabIndex = 1;
			this.lvNew.UseCompatibleStateImageBehavior = false;
			this.lvNew.SelectedIndexChanged += new System.EventHandler(this.lvNew_SelectedIndexChanged);
			this.lvNew.DoubleClick += new System.EventHandler(this.lvNew_DoubleClick);

			this.imlLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlLarge.ImageStream")));
			this.imlLarge.TransparentColor = System.Drawing.Color.Transparent;
			this.imlLarge.Images.SetKeyName(0, "application-javascript.png");
			this.imlLarge.Images.SetKeyName(1, "application-x-php.png");
			this.imlLarge.Images.SetKeyName(2, "application-vnd.oasis.opendocument.database.png");
			this.imlLarge.Images.SetKeyName(3, "application-xhtml+xml.png");
			this.imlLarge.Images.SetKeyName(4, "application-xml.png");
			this.imlLarge.Images.SetKeyName(5, "text-x-log.png");
			this.imlLarge.Images.SetKeyName(6, "application-x-zerosize.png");
			this.imlLarge.Images.SetKeyName(7, "testtube.ico");
			this.imlLarge.Images.SetKeyName(8, "application-javascript.ico");

			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(10, 0);
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.label1.Size = new System.Drawing.Size(497, 30);
			this.label1.TabIndex = 2;
			this.label1.Text = "Select the type of file/template you would like to create.";

			base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(517, 385);
			base.Controls.Add(this.lvNew);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.label1);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmNew";
			this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New...";
			base.Load += new System.EventHandler(this.frmNew_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
