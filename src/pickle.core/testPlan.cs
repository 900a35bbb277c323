/*
 * Saves, loads and lists test plans, and checks and compiles the scripts inside them.
 * testPlanFileMgr writes and reads a plan as JSON through IgnoreJsonAttributesResolver, which also
 * includes members marked JsonIgnore. testPlans keeps plans sorted by name and finds them by ID. A
 * testPlan holds its scripts in one flat list that forms a tree through each script's parent ID,
 * with the root's parent set to "Root"; deletion, child lookup and copying all walk that list.
 * testPlanScript.Compile checks child rules, tags and the Gherkin file, builds a testCycle, and
 * folds each message into CompileStatus through AddDebug.
 */
using Newtonsoft.Json;
using pickle.automation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace pickle.core
{
	public static class testPlanFileMgr
	{
		/// <summary>
		/// Any exception, whether from serialising or from the file system, is reported as false.
		/// An existing file is deleted before the new text is written.
		/// </summary>
		public static bool Save(string fileName, testPlan plan)
		{
			try
			{
				var jsonSerializerSettings = new JsonSerializerSettings();
				jsonSerializerSettings.ContractResolver = new IgnoreJsonAttributesResolver();
				jsonSerializerSettings.Formatting = Formatting.Indented;
				string jsonData = JsonConvert.SerializeObject(plan, jsonSerializerSettings);
				if (File.Exists(fileName)) { File.Delete(fileName); }
				System.IO.File.WriteAllText(fileName, jsonData);
			}
			catch (Exception) { return false; }
			return true;
		}

		/// <summary>
		/// Returns null when the file cannot be read or parsed. It uses the same resolver as Save,
		/// so members marked JsonIgnore are read back too.
		/// </summary>
		public static testPlan load(string fileName)
		{
			try
			{
				string sdata = System.IO.File.ReadAllText(fileName);
				var jsonSerializerSettings = new JsonSerializerSettings();
				jsonSerializerSettings.ContractResolver = new IgnoreJsonAttributesResolver();
				return JsonConvert.DeserializeObject<testPlan>(sdata, jsonSerializerSettings);
			}
			catch (Exception) { return null; }
		}
	}

	public class testPlans : List<testPlan>
	{
		public void createPlan(string name)
		{
			createPlan(name, "TestPlanBlank");
		}

		/// <summary>
		/// The new plan gets a fresh ID, and the list is re-sorted by name, so positions held
		/// before the call may shift.
		/// </summary>
		public void createPlan(string name, string template)
		{
			var plan = new testPlan() { Name = name };

			base.Add(plan);
			OrderByName();
		}
		/// <summary>
		/// Removes the plan with the matching ID; returns false when none matches.
		/// </summary>
		public bool deletePlan(string ID)
		{
			var plan = findPlanByID(ID);
			if (plan == null) { return false; }
			base.Remove(plan);

			return true;
		}

		/// <summary>
		/// The copy gets its own plan ID but keeps the script IDs and parent links. Its name gets
		/// the "Copy of " prefix before the list is re-sorted.
		/// </summary>
		public testPlan clonePlan(string ID)
		{
			var plan = findPlanByID(ID);
			if (plan == null) { return null; }
			var cloned = plan.clonePlan();
			cloned.Name = "Copy of " + plan.Name;
			base.Add(cloned);
			this.OrderByName();
			return cloned;
		}

		public void OrderByName()
		{
			// Uses culture-sensitive string comparison, so every plan needs a non-null Name or the
			// sort throws. List.Sort is unstable, so plans with equal names may swap places.
			Comparison<testPlan> comparer = (c1, c2) => c1.Name.CompareTo(c2.Name);
			base.Sort(comparer);
		}
		/// <summary>
		/// Returns the first plan whose name matches exactly and case-sensitively; null when none
		/// does.
		/// </summary>
		public testPlan findPlanByName(string name)
		{
			foreach (testPlan item in this)
			{
				if (item.Name == name) { return item; }
			}
			return null;
		}

		public testPlan findPlanByID(string ID)
		{
			foreach (testPlan item in this)
			{
				if (item.ID == ID) { return item; }
			}
			return null;
		}

		public bool RenamePlan(string ID, string name)
		{
			var p = findPlanByID(ID);
			if (p == null) { return false; }
			p.Name = name;
			OrderByName();
			return true;
		}
	}

	/// <summary>
	/// The Scripts list holds every script of the plan's tree. List order is not execution order,
	/// and the tree links live only in each script's parent field.
	/// </summary>
	[Serializable()]
	public class testPlan
	{
		// path : $model.dataFilesProject.testplan.scripts[x].dynamicData
		[JsonIgnore]
		public DynamicTestData dynamicData = new DynamicTestData();

		public string Name = "New Plan";
		public string Description = "";
		/// <summary>
		/// A fresh Guid per instance; deserialising or copyPlan overwrites it.
		/// </summary>
		public string ID = Guid.NewGuid().ToString();

		//path: $model.dataFilesProject.testplan.scripts
		public System.Collections.Generic.List<testPlanScript> Scripts = new List<testPlanScript>();

		/// <summary>
		/// Uses default serializer settings, so unlike testPlanFileMgr it leaves out members marked
		/// JsonIgnore, such as dynamicData. A failure gives an empty string.
		/// </summary>
		public string GetAsSource()
		{
			try
			{
				return Newtonsoft.Json.JsonConvert.SerializeObject(this);
			}
			catch (Exception) { return ""; }
		}

		/// <summary>
		/// The script is found by reference, so an equal-looking copy is not removed. With
		/// PreserveChildren its direct children move up to its parent; otherwise its whole subtree
		/// is removed.
		/// </summary>
		public void DeleteScript(bool PreserveChildren, testPlanScript tpsErase)
		{
			if (tpsErase == null) { return; }
			var ndxErase = Scripts.FindIndex(item => item == tpsErase);
			if (ndxErase == -1) { return; }

			if (PreserveChildren) //substitute parent for children
			{
				var newParentID = tpsErase.parent;
				var eraseParentID = tpsErase.ID;
				Scripts.RemoveAt(ndxErase);
				foreach (var item in Scripts)
				{
					if (item.parent == eraseParentID) { item.parent = newParentID; }
				}
			}
			else //erase children as well
			{
				// Breadth-first walk: the queue starts with the direct children, and each dequeued
				// script appends its own children before it is removed. Example: erasing A, whose
				// children are B and C, where B has child D, removes A, then B (queuing D), then C
				// and D.
				var oldList = new List<testPlanScript>();
				GetChildren(tpsErase, oldList);
				Scripts.RemoveAt(ndxErase);
				//now scripts = scripts - deleted script 
				//oldlist = deleted branch at parent
				while (oldList.Count() > 0)
				{
					GetChildren(oldList[0], oldList);
					Scripts.Remove(oldList[0]); //sript
					oldList.RemoveAt(0);        //list
				}
			}
		}

		/// <summary>
		/// Compares the child's parent with each script's ID. The root's parent "Root" matches no
		/// generated ID, so for the root this returns null.
		/// </summary>
		public testPlanScript GetParent(testPlanScript Child)
		{
			foreach (testPlanScript tps in Scripts)
			{
				if (tps.ID == Child.parent) { return tps; }
			}
			return null;
		}
		/// <summary>
		/// Returns the first script whose parent is the literal "Root"; null when there is none.
		/// </summary>
		public testPlanScript GetRootScript()
		{
			foreach (testPlanScript tps in Scripts)
			{
				if (tps.parent == "Root") { return tps; }
			}
			return null;
		}

		/// <summary>
		/// ExecutionOrder stays -1 until it is set elsewhere, so asking for -1 returns the first
		/// script that has not been ordered.
		/// </summary>
		public testPlanScript GetScriptByExecutionOrder(int order)
		{
			foreach (testPlanScript tps in Scripts)
			{
				if (tps.ExecutionOrder == order) { return tps; }
			}
			return null;
		}

		public List<testPlanScript> GetChildren(testPlanScript Parent)
		{
			var rt = new List<testPlanScript>();
			GetChildren(Parent, rt);
			return rt;
		}

		/// <summary>
		/// Collects only direct children, in Scripts list order, and appends them to AppendTo
		/// without clearing it.
		/// </summary>
		public void GetChildren(testPlanScript Parent, List<testPlanScript> AppendTo)
		{
			foreach (testPlanScript tps in Scripts)
			{
				if (Parent.ID == tps.parent)
				{
					AppendTo.Add(tps);
				}
			}
		}

		/// <summary>
		/// copyPlan overwrites the destination ID with this plan's ID, so the fresh ID is saved
		/// first and restored afterwards.
		/// </summary>
		public testPlan clonePlan()
		{
			var newPlan = new testPlan();
			string id = newPlan.ID;
			this.copyPlan(newPlan);
			newPlan.ID = id;
			return newPlan;
		}

		/// <summary>
		/// Copy this test plan, all subscripts and relationships to destination plan.
		/// </summary>
		/// <remarks>
		/// Call this implementation instead of using JSON clone so no dependecy or reliance on the 
		/// structure of the test plan being cloned. 
		/// </remarks> 
		/// <param name="destination"></param>
		public void copyPlan(testPlan destination)
		{
			// Script IDs and parent values are copied as they are, so the tree holds together in
			// the destination. lastError, debug, testCycle, ExecutionOrder and ErrorCount are not
			// copied and start at their defaults, as does the destination's dynamicData.
			destination.ID = ID;
			destination.Description = Description;
			destination.Name = Name;
			destination.Scripts.Clear();
			foreach (testPlanScript tpsOld in Scripts)
			{
				destination.Scripts.Add(new testPlanScript()
				{
					parent = tpsOld.parent,
					Condition = tpsOld.Condition,
					ID = tpsOld.ID,
					InheritVars = tpsOld.InheritVars,
					lastGoodCompileCheckSum = tpsOld.lastGoodCompileCheckSum,
					projectRelativePath = tpsOld.projectRelativePath,
					Name = tpsOld.Name,
					CompileStatus = tpsOld.CompileStatus,
					GherkinCompileStatus = tpsOld.GherkinCompileStatus,
					isNew = tpsOld.isNew,
					type = tpsOld.type,
					CMDParams = tpsOld.CMDParams,
					CMD = tpsOld.CMD,
					rule = tpsOld.rule,
					cmdRegExpSuccess = tpsOld.cmdRegExpSuccess,
					browser = tpsOld.browser,
					customBrowserName = tpsOld.customBrowserName
				});
			}
		}
	}

	[Serializable()]
	public class testPlanScript
	{
		public testPlanScriptType type;
		public testPlanScriptRules rule;

		public string projectRelativePath = "";
		public string lastGoodCompileCheckSum = "";
		/// <summary>
		/// CompileStatus combines every AddDebug message. GherkinCompileStatus records only the
		/// last Gherkin validation and is kept across compiles.
		/// </summary>
		public testPlanScriptCompileStatus CompileStatus = testPlanScriptCompileStatus.NotCompiled;
		public testPlanScriptCompileStatus GherkinCompileStatus = testPlanScriptCompileStatus.NotCompiled;

		public string lastError = "";
		public string Condition = "";
		public string CMDParams = "";
		public string CMD = "";
		public string ID = Guid.NewGuid().ToString();
		public bool InheritVars = true;
		public SeleniumTarget browser;
		/// <summary>
		/// Holds the parent script's ID, or "Root" for the tree's root. The empty default matches
		/// no generated script ID.
		/// </summary>
		public string parent = "";
		public string Name = DefaultTestName;
		public bool isNew = true;
		public string cmdRegExpSuccess = "";
		public string customBrowserName = "Chrome";
		[JsonIgnore]
		public List<string> debug = new List<string>();

		[JsonIgnore]
		public testCycle testCycle;

		[JsonIgnore]
		public int ExecutionOrder = -1;

		[JsonIgnore]
		public int ErrorCount;

		private string pConsole = "";

		public static string DefaultTestName = "Untitled Test";

		/// <summary>
		/// Pickle and Unknown scripts read their output from the testCycle; Command and Behat
		/// scripts read the stored text. The setter always stores the text, which the Pickle path
		/// never reads.
		/// </summary>
		[JsonIgnore]
		public string ConsoleOuput
		{
			get
			{
				if (type == testPlanScriptType.Pickle | type == testPlanScriptType.Unknown)
				{
					if (this.testCycle == null) { return ""; } else { return this.testCycle.getOutputText(); }
				}
				if (type == testPlanScriptType.Command | type == testPlanScriptType.Behat)
				{
					return pConsole;
				}
				return "";
			}

			set
			{
				pConsole = value;
			}
		}

		/// <summary>
		/// The pattern is a .NET regular expression, and an invalid one throws. An empty pattern
		/// matches any output, so a Command script with an empty cmdRegExpSuccess counts as passed.
		/// </summary>
		public bool consoleContains(string RegExp)
		{
			Regex rgx1 = new Regex(RegExp);
			if (rgx1.Matches(ConsoleOuput).Count > 0) { return true; }
			//default
			return false;
		}

		/// <summary>
		/// Script types other than the four handled here report Skipped.
		/// </summary>
		public testStatus GetScriptTestStatus()
		{
			if (type == testPlanScriptType.Pickle | type == testPlanScriptType.Unknown)
			{
				if (this.testCycle == null) { return testStatus.NotExecuted; }
				return this.testCycle.status;
			}
			if (type == testPlanScriptType.Command | type == testPlanScriptType.Behat)
			{
				if (consoleContains(cmdRegExpSuccess)) { return testStatus.Passed; }
				return testStatus.Failed;
			}
			return testStatus.Skipped;
		}
		/// <summary>
		/// Dropping the testCycle forces the next Compile to rebuild the Gherkin cycle, even when
		/// the file checksum is unchanged.
		/// </summary>
		public void ResetCompile()
		{
			ClearDebug();
			lastGoodCompileCheckSum = "";
			CompileStatus = testPlanScriptCompileStatus.NotCompiled;
			this.testCycle = null;
		}

		public void ClearDebug()
		{
			debug.Clear();
		}

		/// <summary>
		/// Failed, Invalid and DoesNotExist count as errors; Warning does not.
		/// </summary>
		public bool isError()
		{
			if (CompileStatus == testPlanScriptCompileStatus.Failed |
				 CompileStatus == testPlanScriptCompileStatus.Invalid |
				 CompileStatus == testPlanScriptCompileStatus.DoesNotExist) { return true; }
			return false;
		}

		/// <summary>
		/// Folds a message's state into CompileStatus. Failed always wins; Warning applies unless
		/// an error is already set; any other state that differs from the current one and is not OK
		/// turns the status to Failed; OK only lifts NotCompiled. Example from NotCompiled: OK
		/// gives OK, Warning gives Warning, then Invalid gives Failed. Once in error, only a Failed
		/// message changes the status.
		/// </summary>
		public void AddDebug(string Message, testPlanScriptCompileStatus state)
		{
			debug.Add(Message);
			if (state == testPlanScriptCompileStatus.Failed)
			{
				CompileStatus = testPlanScriptCompileStatus.Failed;
			}
			else if (state == testPlanScriptCompileStatus.Warning & !isError())
			{
				CompileStatus = testPlanScriptCompileStatus.Warning;
			}
			else if (state != CompileStatus & state != testPlanScriptCompileStatus.OK & !isError())
			{
				CompileStatus = testPlanScriptCompileStatus.Failed;
			}
			else if (CompileStatus == testPlanScriptCompileStatus.NotCompiled)
			{
				CompileStatus = state;
			}
		}

		/// <summary>
		/// Clears the script's content and compile state but keeps ID, parent, Name, rule and
		/// browser, so the script keeps its place in the tree.
		/// </summary>
		public void Reset()
		{
			projectRelativePath = "";
			type = testPlanScriptType.Unknown;
			lastGoodCompileCheckSum = "";
			CompileStatus = testPlanScriptCompileStatus.NotCompiled;
			lastError = "";
			Condition = "";
			CMDParams = "";
			CMD = "";
			InheritVars = true;
			isNew = true;
		}

		public bool Compile(string projectPath, testPlan parent)
		{
			return Compile(projectPath, parent, false);
		}

		/// <summary>
		/// Does not reset CompileStatus or the debug list, so callers run ResetCompile first when
		/// they want a fresh result. Returns true when at least one error was counted. The closing
		/// OK message turns a still-untouched NotCompiled status into OK.
		/// </summary>
		public bool Compile(string projectPath, testPlan parent, bool ForceRebuild)
		{
			ErrorCount = 0;
			if (type == testPlanScriptType.Unknown)
			{
				AddDebug("Test Case not specified.", testPlanScriptCompileStatus.Warning);
				ErrorCount++;
			}
			else if (type == testPlanScriptType.Pickle)
			{
				CompileManual(projectPath, parent, ForceRebuild);
			}
			else if (type == testPlanScriptType.Behat)
			{
				CompileBehat(projectPath, parent);
			}
			else if (type == testPlanScriptType.Command)
			{
				CompileCommand(projectPath, parent);
			}
			AddDebug("Done.", testPlanScriptCompileStatus.OK);
			return (ErrorCount > 0);
		}

		/// <summary>
		/// Adds a backslash only when dir lacks one: "C:\proj" and "a.feature" give
		/// "C:\proj\a.feature". A null dir throws.
		/// </summary>
		private string MakePath(string dir, string relPath)
		{
			if (!dir.EndsWith(@"\")) { dir += @"\"; }
			return dir + relPath;
		}


		/// <summary>
		/// Returns false only when the file is missing. All other problems are reported through
		/// AddDebug and ErrorCount.
		/// </summary>
		private bool CompileManual(string projectPath, testPlan parent, bool ForceRebuild)
		{
			bool success = true;

			//validate rules
			var FullPath = MakePath(projectPath, projectRelativePath);
			//various rule checks
			var ChildScripts = parent.GetChildren(this);
			if (ChildScripts.Count() < 1)
			{
				AddDebug("Last Script in path.", testPlanScriptCompileStatus.OK);
			}

			if (ChildScripts.Count() == 1)
			{
				if (ChildScripts[0].rule != testPlanScriptRules.None)
				{
					AddDebug("Only one child script and it has a condition Script may stop here.", testPlanScriptCompileStatus.Warning);
				}
				else { AddDebug("Single Child Script.", testPlanScriptCompileStatus.OK); }
			}

			if (ChildScripts.Count() > 1)
			{
				int ruleCountAlways = 0;
				int ruleCountPassOnly = 0;
				int ruleCountFailOnly = 0;
				foreach (var ChildScript in ChildScripts)
				{
					if (ChildScript.rule == testPlanScriptRules.None) { ruleCountAlways++; }
					if (ChildScript.rule == testPlanScriptRules.PassOnly) { ruleCountPassOnly++; }
					if (ChildScript.rule == testPlanScriptRules.FailOnly) { ruleCountFailOnly++; }
				}
				// Warns when no child is unconditional and the children do not cover both the pass
				// and the fail case. Example: a PassOnly child plus a FailOnly child pass this
				// check, while two PassOnly children warn here and are also flagged below.
				if (ruleCountAlways == 0 && (ruleCountFailOnly == 0 || ruleCountPassOnly == 0))
				{
					AddDebug("There are no child scripts without a condition. Script may stop here.", testPlanScriptCompileStatus.Warning);
				}
				else if (ruleCountAlways > 1)
				{
					AddDebug("More than one child script has no condition.  One will be ignored.", testPlanScriptCompileStatus.Invalid);
					ErrorCount++;
				}
				else { AddDebug("Mutliple Child Scripts.", testPlanScriptCompileStatus.OK); }
				if (ruleCountPassOnly > 1)
				{
					AddDebug("More than one child script has a Pass condition.  One will be ignored.", testPlanScriptCompileStatus.Invalid);
					ErrorCount++;
				}
				if (ruleCountFailOnly > 1)
				{
					AddDebug("More than one child script has a Fail condition.  One will be ignored.", testPlanScriptCompileStatus.Invalid);
					ErrorCount++;
				}
			}

			//now validate and compile the script itself
			//check file is there
			if (!System.IO.File.Exists(FullPath))
			{
				AddDebug("Script sould not be found. Looking for [" + FullPath + "].", testPlanScriptCompileStatus.DoesNotExist);
				ErrorCount++;
				return false;
			}

			//check filters etc
			if (CMDParams.Trim() == "") { AddDebug("No Tags.", testPlanScriptCompileStatus.OK); }
			else
			{
				//at least one cmd param
				bool InvalidParm = false;
				// Each space-separated token must start with "@". Empty tokens from repeated
				// spaces are skipped, so "@smoke  @fast" passes and "smoke" does not.
				foreach (var parm in CMDParams.Trim().Split(' '))
				{
					if (parm.Trim() != "")
					{
						if (!parm.StartsWith("@")) { InvalidParm = true; }
					}
				}
				if (InvalidParm)
				{
					AddDebug("There are invalid tags in the list.", testPlanScriptCompileStatus.Invalid);
					ErrorCount++;
				}
			}

			//if the file is the same as the previously compiled file dont rebuild it
			var newCheckSum = pickle.core.tools.utils.CalculateMD5(FullPath);

			// Rebuilds when the file has changed, the Gherkin status was never set, a rebuild is
			// forced or no cycle exists yet. Otherwise the earlier result is reused.
			if ((newCheckSum != lastGoodCompileCheckSum || GherkinCompileStatus == testPlanScriptCompileStatus.NotCompiled) | ForceRebuild || this.testCycle == null)
			{
				GherkinCompileStatus = testPlanScriptCompileStatus.OK;
				lastGoodCompileCheckSum = newCheckSum;
				var gval = new gherkinValidator();
				bool isValidFile = gval.validateFile(FullPath);
				if (gval.Errors > 0 || !isValidFile)
				{
					GherkinCompileStatus = testPlanScriptCompileStatus.Failed;
					// Clearing the checksum makes the next compile revalidate the file even if it
					// is unchanged.
					lastGoodCompileCheckSum = "";
				}
				if (gval.Warnings > 0 || !isValidFile)
				{
					// Warnings, or an invalid file, lower OK to Warning but never undo Failed.
					if (GherkinCompileStatus == testPlanScriptCompileStatus.OK) { GherkinCompileStatus = testPlanScriptCompileStatus.Warning; }
				}
				this.testCycle = null;
				// A testCycle is built unless the script has errors; a script with warnings runs
				// too. A failed script has no cycle, so the filter step below is skipped.
				if (GherkinCompileStatus != testPlanScriptCompileStatus.Failed)
				{
					this.testCycle = new testCycle(gval.results, gval.Source);
					this.testCycle.Source = FullPath;
				}
			}

			// These report the stored Gherkin status, so a reused result produces the same message
			// on every compile.
			if (GherkinCompileStatus == testPlanScriptCompileStatus.Failed)
			{
				AddDebug("There are errors in the script.", testPlanScriptCompileStatus.Failed);
				ErrorCount++;
			}
			if (GherkinCompileStatus == testPlanScriptCompileStatus.Warning) { AddDebug("There are warnings in the script.", testPlanScriptCompileStatus.Warning); }
			if (GherkinCompileStatus == testPlanScriptCompileStatus.OK) { AddDebug("Script compiled sucessfully.", testPlanScriptCompileStatus.OK); }

			//now apply filters
			if (this.testCycle == null) { return success; }
			// CMDParams also serves as the tag filter. ApplyFilter returns how many scenarios
			// remain, and zero is counted as an error.
			this.testCycle.Filter = CMDParams;
			var CountMatches = this.testCycle.ApplyFilter();
			if (CountMatches < 1)
			{
				AddDebug("Filtering tags exclused all scenarios.", testPlanScriptCompileStatus.Failed);
				ErrorCount++;
			}
			else { AddDebug("Selected " + CountMatches.ToString() + " scenarios.", testPlanScriptCompileStatus.OK); }

			return success;
		}

		private bool CompileBehat(string projectPath, testPlan parent)
		{
			AddDebug("Not Supported Yet.", testPlanScriptCompileStatus.Invalid);
			ErrorCount++;
			return false;
		}
		private bool CompileCommand(string projectPath, testPlan parent)
		{
			bool success = false;
			AddDebug("Not Supported Yet.", testPlanScriptCompileStatus.Invalid);
			ErrorCount++;
			return success;
		}
	}
}
