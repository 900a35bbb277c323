using System;
using System.Drawing;
using System.Collections.ObjectModel;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;

namespace pickle.automation
{
    /// <summary>
    /// class contains and represents an element within a webpage DOM
    /// </summary>
	public class WebElement
	{
		private WebDriver driver;
		private IWebElement pWE;

        /// <summary>
        /// Gets the element used to create this class.
        /// </summary>
        /// <value>The raw <see cref="OpenQA.Selenium.IWebElement"/>.</value>
        public IWebElement rawSeleniumElement
        {
            get { return pWE; }
        }

		public synJS SyntheticEvents;

        internal string
			pIdentifiedBy="";
		#region "E-construction"

		/// <summary>
		/// Every construction overwrites the driver's last element, so wrapping a found child moves
		/// the last element cache on to that child.
		/// </summary>
		internal WebElement(IWebElement ele, WebDriver drv, string criteria)
		{
			pWE=ele;
			driver=drv;
            // The criteria string is the key isLastElement compares, so it must match the form
            // callers look up with.
            pIdentifiedBy = criteria;
			// Synthetic events are bound to the same raw element and driver as this wrapper.
			SyntheticEvents = new synJS(ele,drv);
			//Flag the last element as this one.
			driver.lastelement = this;
		}

		/// <summary>
		/// Gets the criteria this <see cref="WebElement"/> was found with.
		/// </summary>
		/// <value>The failure criteria.</value>
		public string FoundByMatching // alias found by matching
		{
			// Returns the raw criteria given at construction; indexed lookups carry a "-Index[n]"
			// suffix.
			get { return pIdentifiedBy; }
		}
		#endregion
		#region "Frame moves"

		/// <summary>
		/// Moves you into the current element, if it is a frame.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus MoveToThisFrame()
		{
			try
			{
				// Switching changes the driver's frame context for every later lookup, not only
				// for this element.
				driver.rawSeleniumDriver.SwitchTo().Frame(pWE);
				return new automationStatus() { success = true, message = "Switched to Frame." };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = $"Could not switch to frame.{e.Message}" };
			}
		}

		/// <summary>
		/// Moves to the parent frame of the current element.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus MoveToParentFrame()
		{
			try
			{
				// Moves the driver's context up one level from the current frame, wherever it was
				// set.
				driver.rawSeleniumDriver.SwitchTo().ParentFrame();
				return new automationStatus() { success = true, message = "Switched to parent Frame." };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = $"Could not switch to parent frame.{e.Message}" };
			}
		}
		#endregion
		#region "Basic element actions"

		/// <summary>
		/// Sends the click event to the element.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus Click()
		{
			try { pWE.Click(); return new automationStatus() { success = true, message = "Clicked." }; }
			catch (Exception e) { return new automationStatus() { message = "Click failed." + e.Message }; }
		}

		/// <summary>
		/// Sends the submit event to the element.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus Submit()
		{
			try { pWE.Submit(); return new automationStatus() { success = true, message = "Submitted." }; }
			catch (Exception e) { return new automationStatus() { message = "Submit failed." + e.Message }; }
		}

		/// <summary>
		/// Clears the value of the element.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus Clear()
		{
			try { pWE.Clear(); return new automationStatus() { success = true, message = "Cleared." }; }
			catch (Exception e) { return new automationStatus() { message = "Clear failed." + e.Message }; }
		}

		/// <summary>
		/// Determines whether the element is displayed.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus IsDisplayed()
		{
			try
			{
				if (pWE.Displayed)
					return new automationStatus() { success = true, message = "It is displayed." };
				return new automationStatus() { message = "Element is not displayed." };

			}
			catch (Exception e) { return new automationStatus() { message = "Failed." + e.Message }; }
		}

		/// <summary>
		/// Determines whether the element is on the screen i.e. is the element visible to the user or is it off the visible page.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus IsOnScreen()
		{
			try
			{
				// The script is read from an embedded resource by name, so renaming or moving
				// isOnScreen.js breaks this check at run time, not at build time.
				string js1 = driverUtils.getTextResource("pickle.automation.jsFuncs.isOnScreen.js", true);
				// The script result is cast straight to bool; a non-boolean or null return throws
				// and is reported as a failure by the catch below.
				if ((bool)driver.rawSeleniumDriver.ExecuteScript(js1, pWE))
					return new automationStatus() { success = true, message = "Element is on screen." };
				return new automationStatus() { message = "Element is off the screen" };
			}
			catch (Exception e) { return new automationStatus() { message = "Failed." + e.Message }; }


		}

		/// <summary>
		/// Determines whether the element is visible (CSS).
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus IsVisible()
		{
			try
			{
				// Visible means the element has a layout box (display none, on it or an ancestor,
				// leaves none) and its computed CSS visibility is not hidden.
				string js1 = $"return arguments[0].getClientRects().length>0 && getComputedStyle(arguments[0]).visibility!='hidden'";
				if ((bool)driver.rawSeleniumDriver.ExecuteScript(js1, pWE))
					return new automationStatus() { success = true, message = "Element is visible." };
				return new automationStatus() { message = "Element is not visible" };
			}
			catch (Exception e) { return new automationStatus() { message = "Failed." + e.Message }; }
		}

		/// <summary>
		/// Determines whether the element is enabled.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus IsEnabled()
		{
			try
			{
				if (pWE.Enabled)
					return new automationStatus() { success = true, message = "It is enabled." };
				return new automationStatus() { message = "Element is not enabled." };

			}
			catch (Exception e) { return new automationStatus() { message = "Failed." + e.Message }; }

		}

		/// <summary>
		/// Determines whether the element is selected.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus IsSelected()
		{
			try
			{
				if (pWE.Selected)
					return new automationStatus() { success = true, message = "It is selected." };
				return new automationStatus() { message = "Element is not selected." };
			}
			catch (Exception e) { return new automationStatus() { message = "Failed." + e.Message }; }
		}

		/// <summary>
		/// Determines whether the element is a specific HTML tag.
		/// </summary>
		/// <param name="tag">The name of the HTML tag  to search for.</param>
		/// <returns>automationStatus result set.</returns>
		public automationStatus IsTag(string tag)
		{
			try
			{
				// Case-insensitive tag compare; a null tag throws and is reported as a failure.
				if (pWE.TagName.ToLower() == tag.ToLower())
				{
					return new automationStatus() { success = true, message = $"element tag matches '{tag}'." };
				}
				return new automationStatus() { message = $"Element is not a tag '{tag}'." };
			}
			catch (Exception e) { return new automationStatus() { message = "Failed." + e.Message }; }
		}

		/// <summary>
		/// Returns the inner text of the object
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus HasSource()
		{
			try
			{
				// Despite the name, data holds the element's visible text as Selenium reports it,
				// not its source.
				return new automationStatus() { success = true, message = "Element source.", data = pWE.Text };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = "Failed." + e.Message };
			}
		}



		/// <summary>
		/// Determines whether the element has the specified attribute.
		/// </summary>
		/// <param name="name">The name of the attribute to search for.</param>
		/// <returns>automationStatus result set where data holds the value queried</returns>
		public automationStatus HasAttribute(string name)
		{
			try
			{
				var s = pWE.GetAttribute(name);
				// Only null counts as absent; an attribute present with an empty value still
				// succeeds with empty data.
				if (s != null)
					return new automationStatus() { success = true, message = $"Got element attribute '{name}'", data = s };
				return new automationStatus() { message = $"Failed to get element attribute '{name}'" };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = "Failed." + e.Message };
			}
		}

		/// <summary>
		/// Determines whether the element has the specified CSS Value attribute
		/// </summary>
		/// <param name="name">The name of the style attribute to search for.</param>
		/// <returns>automationStatus result set where data holds the attribute queried.</returns>
		public automationStatus HasCSSValue(string name)
		{
			try
			{
				var s = pWE.GetCssValue(name);
				// An empty string counts as not found as well as null.
				if (s != null && s != "")
					return new automationStatus() { success = true, message = $"Got element CSS Value '{name}'", data = s };
				return new automationStatus() { message = $"Failed to get element CSS Value '{name}'" };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = "Failed." + e.Message };
			}
		}

		/// <summary>
		/// Determins whether the element has the javascript property
		/// </summary>
		/// <param name="name">Name.</param>
		/// <returns>automationStatus result set where data holds the value queried</returns>
		public automationStatus HasJSProperty(string name)
		{
			try
			{
				// GetProperty returns the value as a string; empty and null both count as not
				// having the property.
				var s = pWE.GetProperty(name);
				if ((s != null) && (s != ""))
					return new automationStatus() { success = true, message = $"Got JS Prop '{name}'", data = s };
				return new automationStatus() { message = $"Failed to get JS Prop '{name}'" };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = "Failed." + e.Message };
			}
		}

		/// <summary>
		/// Determines whether the JS Property is the expected value
		/// </summary>
		/// <returns>automationStatus result set where data holds the value queried</returns>
		/// <param name="name">The Name of the JS property to query</param>
		/// <param name="value">The expected vlaue</param>
		public automationStatus JSPropertyIs(string name, string value)
		{
			try
			{
				var s = pWE.GetProperty(name);
				// An expected value of "" never matches because empty properties fail first.
				if ((s != null) && (s != "") && (s == value))
					return new automationStatus() { success = true, message = $"JS Prop '{name}' matches '{value}'.", data = s };
				return new automationStatus() { message = $"JS Prop '{name}' does not match '{value}'." };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = "Failed." + e.Message };
			}
		}

		/// <summary>
		///  Sets the attribute to the value.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="attribute">Attribute.</param>
		/// <param name="value">Value.</param>
		public automationStatus SetAttribute(string attribute, string value)
		{
			//http://stackoverflow.com/questions/6859120/how-can-i-set-an-element-attribute-with-javascript
			try
			{
				// setAttribute returns undefined, so nothing is read back from this call; success
				// only means the script did not throw.
				driver.rawSeleniumDriver.ExecuteScript("return arguments[0].setAttribute(arguments[1], arguments[2])", pWE, attribute, value);
				return new automationStatus() { success = true, message = $"Set attribute {{{attribute}}} to '{value}'." };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = $"Setting attribute {{{attribute}}} failed. {e.Message}." };
			}
		}
		/// <summary>
		/// Sets the value of the element i.e. what is sent to the value attribute.
		/// </summary>
		/// <returns>automationStatus result set</returns>
		/// <param name="value">The string value</param>
		public automationStatus SetValue(string value)
		{
			try
			{
				// Assigns the value property by script, so no input or change events fire and page
				// handlers do not see the change.
				driver.rawSeleniumDriver.ExecuteScript("return arguments[0].value=arguments[1];", pWE, value);
				return new automationStatus() { success = true, message = "Set value to '" + value + "'." };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = $"Setting value failed. {e.Message}." };
			}

		}

		/// <summary>
		/// Sets the value of the element i.e. what is sent to the value attribute.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="value">The boolean value</param>
		public automationStatus SetValue(bool value)
		{
			try
			{
				// The bool is passed as a script argument, so it reaches the value property as a
				// JavaScript boolean and is stored as the text "true" or "false".
				driver.rawSeleniumDriver.ExecuteScript("return arguments[0].value=arguments[1];", pWE, value);
				return new automationStatus() { success = true, message = "Set value to '" + value.ToString() + "'." };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = $"Setting value failed. {e.Message}." };
			}
		}

		/// <summary>
		/// Sets the value of the element i.e. what is sent to the value attribute.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="value">The integer value</param>
		public automationStatus SetValue(int value)
		{
			try
			{
				driver.rawSeleniumDriver.ExecuteScript("return arguments[0].value=arguments[1];", pWE, value);
				return new automationStatus() { success = true, message = "Set value to '" + value.ToString() + "'." };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = $"Setting value failed. {e.Message}." };
			}
		}

		/// <summary>
		/// Sets the value of the element i.e. what is sent to the value attribute.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="value">The decimal value</param>
		public automationStatus SetValue(decimal value)
		{
			try
			{
				driver.rawSeleniumDriver.ExecuteScript("return arguments[0].value=arguments[1];", pWE, value);
				return new automationStatus() { success = true, message = "Set value to '" + value.ToString() + "'." };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = $"Setting value failed. {e.Message}." };
			}
		}

		/// <summary>
		/// Sets the value of the element i.e. what is sent to the value attribute.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="value">The float value</param>
		public automationStatus SetValue(float value)
		{
			try
			{
				driver.rawSeleniumDriver.ExecuteScript("return arguments[0].value=arguments[1];", pWE, value);
				return new automationStatus() { success = true, message = "Set value to '" + value.ToString() + "'." };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = $"Setting value failed. {e.Message}." };
			}
		}

		/// <summary>
		/// Returns the inner text of the object
		/// </summary>
		/// <returns>automationStatus result set (data hold the output).</returns>
		public automationStatus getInnerText()
		{
			try
			{
				// Cast to string; a null result (innerText undefined) stays null in data.
				var str = (string)driver.rawSeleniumDriver.ExecuteScript("return arguments[0].innerText", pWE);
				return new automationStatus() { success = true, message = $"Fetched inner text.", data = str };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = $"Could not fetch inner text. {e.Message}." };
			}
		}

		/// <summary>
		/// Returns the inner HTML of the object
		/// </summary>
		/// <returns>automationStatus result set (data hold the output).</returns>
		public automationStatus getInnerHTML()
		{
			try
			{
				var str = (string)driver.rawSeleniumDriver.ExecuteScript("return arguments[0].innerHTML", pWE);
				return new automationStatus() { success = true, message = $"Fetched inner html.", data = str };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = $"Could not fetch inner html. {e.Message}." };
			}
		}

		/// <summary>
		/// Returns the outer HTML of the object
		/// </summary>
		/// <returns>automationStatus result set (data holds the output).</returns>
		public automationStatus getOuterHTML()
		{
			try
			{
				var str = (string)driver.rawSeleniumDriver.ExecuteScript("return arguments[0].outerHTML", pWE);
				return new automationStatus() { success = true, message = $"Fetched outer html.", data = str };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = $"Could not fetch outer html. {e.Message}." };
			}
		}

		/// <summary>
		/// Sets the innerText of the object
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus setInnerText(string innertxt)
		{
			try
			{
				// The assignment expression returns the assigned text, which comes back as data.
				var str = (string)driver.rawSeleniumDriver.ExecuteScript("return arguments[0].innerText=arguments[1]", pWE, innertxt);
				return new automationStatus() { success = true, message = $"Set inner text.", data = str };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = $"Could not set inner text. {e.Message}." };
			}
		}

		#endregion
		#region "Element properties"


		// https://stackoverflow.com/questions/14288114/selenium-reading-attributes-values-using-webdriver
		/// <summary>
		/// Gets a attribute from this element.
		/// </summary>
		/// <typeparam name="T">The expected type of the attribute value you want to get back.</typeparam>
		/// <param name="attribute">The attribute to fetch from the element.</param>
		/// <returns>The value expected to be of T if the attribute was found, null otherwise.</returns>
		public T GetAttribute<T>(string attribute)
		{
			try
			{
				// Reads the attribute through the DOM getAttribute, so the raw attribute text
				// comes back rather than the live property value.
				var attributeFetcher = "return arguments[0].getAttribute(arguments[1]);";
				var value = driver.rawSeleniumDriver.ExecuteScript(attributeFetcher, pWE, attribute);
				// Convert.ChangeType turns the script result into T; null stays null for reference
				// types but throws for value types, and any failure returns default(T), which
				// cannot be told apart from a real default value.
				return (T)Convert.ChangeType(value, typeof(T));
			}
			catch (Exception) { return default(T); }
		}

		/// <summary>
		/// Gets the value of a specific JavaScript property on an element.
		/// </summary>
		/// <typeparam name="T">The expected type of the property you want to get back.</typeparam>
		/// <param name="prop">The property to fetch.</param>
		/// <returns>The value expected to be of T if the property was found, null/default(T) otherwise.</returns>
		public T GetProperty<T>(string prop)
		{
			try
			{
				// The property name is pasted into the script text, so it must be a valid
				// JavaScript member expression, e.g. "style.display" reads a nested property.
				var propFetcher = $"return arguments[0].{prop};";
				var value = driver.rawSeleniumDriver.ExecuteScript(propFetcher, pWE);
				return (T)Convert.ChangeType(value, typeof(T));
			}
			catch (Exception) { return default(T); }
		}

		/// <summary>
		/// Sets the value of a specific JavaScript property on an element.
		/// </summary>
		/// <param name="prop">The property to set.</param>
		/// <param name="value">The value to set the property to.</param>
		/// <returns>automationStatus result.</returns>
		public automationStatus SetProperty(string prop, string value)
		{
			try
			{
				// do not make these multiline. Gave me a world of problems.
				var scriptSet = $"arguments[0].{prop} = arguments[1];";
				// The property name is pasted into the script text; the value goes in as a script
				// argument, so it keeps its type.
				driver.rawSeleniumDriver.ExecuteScript(scriptSet, pWE, value);
				return new automationStatus() { success = true, message = "Property Set." };
			}
			catch (Exception e) { return new automationStatus() { success = false, message = "Could not set property. " + e.Message }; }
		}

		/// <summary>
		/// Sets the value of a specific JavaScript property on an element.
		/// </summary>
		/// <param name="prop">The property to set.</param>
		/// <param name="value">The value to set the property to.</param>
		/// <returns>automationStatus result.</returns>
		public automationStatus SetProperty(string prop, bool value)
		{
			try
			{
				// do not make these multiline. Gave me a world of problems.
				var scriptSet = $"arguments[0].{prop} = arguments[1];";
				driver.rawSeleniumDriver.ExecuteScript(scriptSet, pWE, value);
				return new automationStatus() { success = true, message = "Property Set." };
			}
			catch (Exception e) { return new automationStatus() { success = false, message = "Could not set property. " + e.Message }; }
		}

		/// <summary>
		/// Sets the value of a specific JavaScript property on an element.
		/// </summary>
		/// <param name="prop">The property to set.</param>
		/// <param name="value">The value to set the property to.</param>
		/// <returns>automationStatus result.</returns>
		public automationStatus SetProperty(string prop, int value)
		{
			try
			{
				// do not make these multiline. Gave me a world of problems.
				var scriptSet = $"arguments[0].{prop} = arguments[1];";
				driver.rawSeleniumDriver.ExecuteScript(scriptSet, pWE, value);
				return new automationStatus() { success = true, message = "Property Set." };
			}
			catch (Exception e) { return new automationStatus() { success = false, message = "Could not set property. " + e.Message }; }
		}

		/// <summary>
		/// Sets the value of a specific JavaScript property on an element.
		/// </summary>
		/// <param name="prop">The property to set.</param>
		/// <param name="value">The value to set the property to.</param>
		/// <returns>automationStatus result.</returns>
		public automationStatus SetProperty(string prop, decimal value)
		{
			try
			{
				// do not make these multiline. Gave me a world of problems.
				var scriptSet = $"arguments[0].{prop} = arguments[1];";
				driver.rawSeleniumDriver.ExecuteScript(scriptSet, pWE, value);
				return new automationStatus() { success = true, message = "Property Set." };
			}
			catch (Exception e) { return new automationStatus() { success = false, message = "Could not set property. " + e.Message }; }
		}

		/// <summary>
		/// Sets the value of a specific JavaScript property on an element.
		/// </summary>
		/// <param name="prop">The property to set.</param>
		/// <param name="value">The value to set the property to.</param>
		/// <returns>automationStatus result.</returns>
		public automationStatus SetProperty(string prop, float value)
		{
			try
			{
				// do not make these multiline. Gave me a world of problems.
				var scriptSet = $"arguments[0].{prop} = arguments[1];";
				driver.rawSeleniumDriver.ExecuteScript(scriptSet, pWE, value);
				return new automationStatus() { success = true, message = "Property Set." };
			}
			catch (Exception e) { return new automationStatus() { success = false, message = "Could not set property. " + e.Message }; }
		}

		/// <summary>
		/// Gets the element Value using the 'Value' attribute.
		/// </summary>
		/// <typeparam name="T">The expected type of the property you want to get back.</typeparam>
		/// <returns>The element Value(contents).</returns>
		public T GetValue<T>()
		{
			try
			{
				var propFetcher = "return arguments[0].value;";
				var value = driver.rawSeleniumDriver.ExecuteScript(propFetcher, pWE);
				// Reads the live value property, not the value attribute; a failed read or
				// conversion returns default(T).
				return (T)Convert.ChangeType(value, typeof(T));
			}
			catch (Exception) { return default(T); }
		}

		/// <summary>
		/// Gets the x coordinate of the element on screen in pixels.
		/// </summary>
		/// <returns>The x coordinate in pixels.</returns>
		public int RawGetX()
		{
			try
			{
				// Location is relative to the page; failures are rethrown wrapped, unlike the
				// status returning methods.
				return pWE.Location.X;
			}
			catch (Exception e) { throw new Exception("Call to get location failed.", e); }
		}

		/// <summary>
		/// Gets the y coordinate of the element on screen in pixels.
		/// </summary>
		/// <returns>The y coordinate in pixels.</returns>
		public int RawGetY()
		{
			try
			{
				return pWE.Location.Y;
			}
			catch (Exception e) { throw new Exception("Call to get location failed.", e); }
		}

		/// <summary>
		/// Gets the width on screen in pixels.
		/// </summary>
		/// <returns>The width in pixels.</returns>
		public int RawGetWidth()
		{
			try
			{
				return pWE.Size.Width;
			}
			catch (Exception e) { throw new Exception("Call to get size failed.", e); }
		}

		/// <summary>
		/// Gets the height on screen in pixels.
		/// </summary>
		/// <returns>The height in pixels.</returns>
		public int RawGetHeight()
		{
			try
			{
				return pWE.Size.Height;
			}
			catch (Exception e) { throw new Exception("Call to get size failed.", e); }
		}

		/// <summary>
		/// Checks to see if the x,y coordinates are within the outer limits of the element (width/height).
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="x">The x coordinate to check.</param>
		/// <param name="y">The y coordinate to check.</param>

		public automationStatus IsWithinLocation(int x, int y)
		{
			try
			{
				// Location and Size are read again on each use; each read is a separate driver
				// call.
				var right = pWE.Location.X + pWE.Size.Width;
				var bottom = pWE.Location.Y + pWE.Size.Height;
				// Edges are inclusive: x > left - 1 means x >= left, and x < right + 1 means x <=
				// right. E.g. left 10, width 20 accepts x from 10 to 30.
				if ((x > pWE.Location.X - 1) && (x < right + 1) && (y > pWE.Location.Y - 1) && (y < bottom + 1))
					return new automationStatus() { success = true, message = $"Element is at location [{x},{y}]." };
				else
					return new automationStatus() { message = $"Element is not at location [{x},{y}]." };
			}
			catch (Exception e) { return new automationStatus() { message = "Failed." + e.Message }; }
		}

		/// <summary>
		/// Sends keys to an element
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="keys">The keys to send to the element</param>

		public automationStatus SendKeys(string keys)
		{
			try
			{
				pWE.SendKeys(keys);
				return new automationStatus() { success = true, message = "Element - Sent Keys '" + keys + "'" };
			}
			catch (Exception e) { return new automationStatus() { message = "Failed." + e.Message }; }
		}
		#endregion
		#region "List fields (select) methods"

		/// <summary>
		/// Sets the value of the list element to the appropriate match.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="text">The value to set.</param>

		public automationStatus ListSelectByText(string text)
		{
			// The tag is checked first because SelectElement throws on any element that is not a
			// select.
			if (!IsTag("select").success)
				return new automationStatus() { message = "element is not a select/option list." };

			try
			{
				SelectElement se = new SelectElement(pWE);
				se.SelectByText(text);
				// data holds the text of the whole select element after the change, not only the
				// chosen option.
				return new automationStatus() { success = true, message = $"Selected item with text '{text}'.", data = pWE.Text };
			}
			catch (Exception e) { return new automationStatus() { message = $"Could not selected item with text '{text}'. {e.Message}" }; }
		}

		/// <summary>
		/// Choose an item based on the index in a list.
		/// </summary>
		/// <param name="index">Index.</param>
		/// <returns>automationStatus result set.</returns>
		public automationStatus ListSelectByIndex(int index)
		{
			if (!IsTag("select").success)
				return new automationStatus() { message = "element is not a select/option list." };

			try
			{
				SelectElement se = new SelectElement(pWE);
				se.SelectByIndex(index);
				return new automationStatus() { success = true, message = $"Selected item with index '{index}'.", data = pWE.Text };
			}
			catch (Exception e) { return new automationStatus() { message = $"Could not selected item with index '{index}'. {e.Message}" }; }


		}

		/// <summary>
		/// Chooses an item from the list based on value.
		/// </summary>
		/// <param name="value">The value to search for and select</param>
		/// <returns>automationStatus result set.</returns>
		public automationStatus ListSelectByValue(string value)
		{
			if (!IsTag("select").success)
				return new automationStatus() { message = "element is not a select/option list." };

			try
			{
				SelectElement se = new SelectElement(pWE);
				se.SelectByValue(value);
				return new automationStatus() { success = true, message = $"Selected item with value '{value}'.", data = pWE.Text };
			}
			catch (Exception e) { return new automationStatus() { message = $"Could not Selected item with value '{value}'. {e.Message}" }; }
		}

		/// <summary>
		/// For a list of multiple items, items can be deselected based on value
		/// </summary>
		/// <param name="value">Value.</param>
		/// <returns>automationStatus result set.</returns>
		public automationStatus ListDeselectByValue(string value)
		{
			if (!IsTag("select").success)
				return new automationStatus() { message = "element is not a select/option list." };

			try
			{
				SelectElement se = new SelectElement(pWE);
				// Deselecting throws on a list that does not allow multiple selection; the failure
				// is returned as a status.
				se.DeselectByValue(value);
				return new automationStatus() { success = true, message = $"Deselected item with value '{value}'.", data = pWE.Text };
			}
			catch (Exception e) { return new automationStatus() { message = $"Could not Deselected item with value '{value}'. {e.Message}" }; }
		}

		/// <summary>
		/// For a list of multiple items, items can be deselected based on text
		/// </summary>
		/// <param name="text">Text.</param>
		/// <returns>automationStatus result set.</returns>
		public automationStatus ListDeselectByText(string text)
		{
			if (!IsTag("select").success)
				return new automationStatus() { message = "element is not a select/option list." };

			try
			{
				SelectElement se = new SelectElement(pWE);
				se.DeselectByText(text);
				return new automationStatus() { success = true, message = $"Deselected item with text '{text}'.", data = pWE.Text };
			}
			catch (Exception e) { return new automationStatus() { message = $"Could not deselected item with text '{text}'. {e.Message}" }; }
		}

		/// <summary>
		/// For a list of multiple items, items can be deselected based on index
		/// </summary>
		/// <param name="index">Index.</param>
		/// <returns>automationStatus result set.</returns>
		public automationStatus ListDeselectByIndex(int index)
		{
			if (!IsTag("select").success)
				return new automationStatus() { message = "element is not a select/option list." };

			try
			{
				SelectElement se = new SelectElement(pWE);
				se.DeselectByIndex(index);
				return new automationStatus() { success = true, message = $"Deselected item with index '{index}'.", data = pWE.Text };
			}
			catch (Exception e) { return new automationStatus() { message = $"Could not desselected item with index '{index}'. {e.Message}" }; }
		}

		/// <summary>
		/// For lists of multiple items, all can be unselected.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus ListDeselectAll()
		{
			if (!IsTag("select").success)
				return new automationStatus() { message = "element is not a select/option list." };

			try
			{
				SelectElement se = new SelectElement(pWE);
				se.DeselectAll();
				return new automationStatus() { success = true, message = $"Deselected all.", data = pWE.Text };
			}
			catch (Exception e) { return new automationStatus() { message = $"Could not deselected all. {e.Message}" }; }
		}

		/// <summary>
		/// Returns the text from the item currently selected. Use on a select/option list.
		/// </summary>
		/// <returns>automationStatus result set where data holds the value found.</returns>
		public automationStatus ListSelectedText()
		{
			if (!IsTag("select").success)
				return new automationStatus() { message = "element is not a select/option list." };

			try
			{
				SelectElement se = new SelectElement(pWE);
				// SelectedOption throws when nothing is selected; that lands in the catch.
				return new automationStatus() { success = true, message = $"Returned text for selected item.", data = se.SelectedOption.Text };
			}
			catch (Exception e) { return new automationStatus() { message = $"Could not return text for selected item. {e.Message}" }; }

		}

		/// <summary>
		/// Returns the text of the item at the index, select/option list if it is currently selected.
		/// </summary>
		/// <returns>automationStatus.</returns>
		/// <param name="index">Index of the item to query.</param>
		public automationStatus ListSelectedText(int index)
		{
			if (!IsTag("select").success)
				return new automationStatus() { message = "element is not a select/option list." };

			try
			{
				SelectElement se = new SelectElement(pWE);
				// Index runs over the selected options only, zero-based; an index past the end
				// throws and is reported as a failure.
				return new automationStatus() { success = true, message = $"Returned text for selected item [{index}].", data = se.AllSelectedOptions[index].Text };
			}
			catch (Exception e) { return new automationStatus() { message = $"Could not return text for selected item [{index}]. {e.Message}" }; }

		}
		#endregion
		#region "Checkbox actions"

		/// <summary>
		/// On an input/checkbox  element. Checks the checkbox.
		/// </summary>
		/// <returns>automationStatus object.</returns>
		public automationStatus Check()
		{
			// The type attribute is read through GetAttribute<string>, which returns null when the
			// attribute is absent, the script throws or the conversion fails; null is not a checkbox.
			if ((!IsTag("input").success) || (this.GetAttribute<string>("type")?.ToLower() != "checkbox"))
				return new automationStatus() { message = "element is not a checkbox." };

			// https://stackoverflow.com/questions/30888050/check-if-a-checkbox-is-checked-in-selenium

			try
			{
				// The checked property is set directly by script, so no click or change event
				// reaches the page.
				var result = SetProperty("checked", true);
				if (!result.success)
					return new automationStatus() { message = "Could not check element. " + result.message };
				return new automationStatus() { success = true, message = "Element checked." };
			}
			catch (Exception) { return new automationStatus() { message = "Could not check element." }; }
		}

		/// <summary>
		/// On an input/checkbox  element. Unchecks the checkbox.
		/// </summary>
		/// <returns>automationStatus object.</returns>
		public automationStatus Uncheck()
		{
			if ((!IsTag("input").success) || (this.GetAttribute<string>("type")?.ToLower() != "checkbox"))
				return new automationStatus() { message = "element is not a checkbox." };

			try
			{
				// Unchecking also writes the property directly and fires no events.
				var result = SetProperty("checked", false);
				if (!result.success)
					return new automationStatus() { message = "Could not uncheck element. " + result.message };
				return new automationStatus() { success = true, message = "Element unchecked." };
			}
			catch (Exception) { return new automationStatus() { message = "Could not uncheck element." }; }
		}

		/// <summary>
		/// Determines whether an input checkbox element is checked.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus IsChecked()
		{
			// Both the tag and the type must match before the checked state is read.
			if ((!IsTag("input").success) || (this.GetAttribute<string>("type")?.ToLower() != "checkbox"))
				return new automationStatus() { message = "element is not a checkbox." };

			try
			{
				// GetProperty<bool> returns false when the read or the conversion fails, so a
				// failed read shows as unchecked.
				if (this.GetProperty<bool>("checked"))
					return new automationStatus() { success = true, message = $"The element is checked. " };
				else
					return new automationStatus() { success = false, message = $"Element unchecked." };

			}
			catch (Exception) { return new automationStatus() { message = $"Internal Error" }; }
		}

		/// <summary>
		/// Determines whether an input checkbox element is not checked.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus IsNotChecked()
		{
			if ((!IsTag("input").success) || (this.GetAttribute<string>("type")?.ToLower() != "checkbox"))
				return new automationStatus() { message = "element is not a checkbox." };

			try
			{
				// A failed property read yields false, which this method reports as not checked.
				if (!this.GetProperty<bool>("checked"))
					return new automationStatus() { success = true, message = $"The element is not checked. " };
				else
					return new automationStatus() { success = false, message = $"Element is checked." };

			}
			catch (Exception) { return new automationStatus() { message = $"Internal Error." }; }
		}
		#endregion

		/// <summary>
		/// Scrolls the element into view
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		public automationStatus ScrolltoControl()
		{
			//https://stackoverflow.com/questions/11039885/scrollintoview-causing-the-whole-page-to-move
			try
			{
				// scrollIntoView(true) aligns the element's top with the top of the scrollable
				// area.
				driver.rawSeleniumDriver.ExecuteScript("return arguments[0].scrollIntoView(true); ", pWE);
			}
			catch (Exception e) { return new automationStatus() { success = false, message = $"Could not scroll element into view. {e.Message}" }; }
			return new automationStatus() { success = true, message = "Scrolled into view." };
		}
		#region "Element checks"

		/// <summary>
		/// Uses JS to check the element is within the userview/page.
		/// Waits in loop until we either timeout.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="WaitForSecs">How long to wait in seconds</param>

		public automationStatus WaitUntilOnScreen(int WaitForSecs)
		{
			// Polls every 200 ms, so WaitForSecs * 4 attempts cover about 0.8 of the requested
			// time plus the time each check takes; e.g. 5 seconds gives 20 checks and 19 to 20
			// sleeps of 200 ms. A zero or negative WaitForSecs runs no check at all and reports a
			// timeout at once.
			for (int Counter = 0; Counter < (WaitForSecs * 4); Counter++)
			{
				if (IsOnScreen().success) return new automationStatus() { success = true, message = "Element found within view." };
				System.Threading.Thread.Sleep(200);
			}
			return new automationStatus() { success = false, message = "Element did not appear on the screen. Timed out after " + WaitForSecs.ToString() + " seconds." };
		}

		/// <summary>
		/// Waits until the element appears on the page.
		/// Waits in loop until we either timeout.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="WaitForSecs">How long to wait in seconds</param>

		public automationStatus WaitUntilOnPage(int WaitForSecs)
		{
			// Same polling scheme as WaitUntilOnScreen: WaitForSecs * 4 checks, 200 ms apart.
			// IsDisplayed also fails when the call throws, so a stale element keeps the loop going
			// until the timeout.
			for (int Counter = 0; Counter < (WaitForSecs * 4); Counter++)
			{
				if (IsDisplayed().success) return new automationStatus() { success = true, message = "Element is on the page." };
				System.Threading.Thread.Sleep(200);
			}
			return new automationStatus() { success = false, message = "Element is not on the page. Timed out after " + WaitForSecs.ToString() + " seconds." };
		}

		/// <summary>
		/// Uses JS to check the element is not within the userview/page.
		/// Waits in loop until we either timeout.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="WaitForSecs">How long to wait in seconds</param>

		public automationStatus WaitUntilOffScreen(int WaitForSecs)
		{
			// Succeeds as soon as IsOnScreen fails for any reason, including an exception from the
			// script or a stale element, not only when the element has left the view.
			for (int Counter = 0; Counter < (WaitForSecs * 4); Counter++)
			{
				if (!IsOnScreen().success) return new automationStatus() { success = true, message = "Element not found within view." };
				System.Threading.Thread.Sleep(200);
			}
			return new automationStatus() { success = false, message = "Element is on the screen. Timed out after " + WaitForSecs.ToString() + " seconds." };
		}

		/// <summary>
		/// Uses JS to check the element is not on the page.
		/// Waits in loop until we either timeout.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="WaitForSecs">How long to wait in seconds</param>

		public automationStatus WaitUntilNotOnPage(int WaitForSecs)
		{
			// Any failure of IsDisplayed counts as success here, so an element removed from the
			// DOM (which makes the call throw) also ends the wait with success.
			for (int Counter = 0; Counter < (WaitForSecs * 4); Counter++)
			{
				if (!IsDisplayed().success) return new automationStatus() { success = true, message = "Element not on page." };
				System.Threading.Thread.Sleep(200);
			}
			return new automationStatus() { success = false, message = "Element is on the page. Timed out after " + WaitForSecs.ToString() + " seconds." };
		}

		/// <summary>
		/// Uses JS to check the element is visible (via CSS).
		/// Waits in loop until we either timeout.
		/// </summary>
		/// <returns>automationStatus object.</returns>
		/// <param name="WaitForSecs">How long to wait in seconds</param>

		public automationStatus WaitUntilVisible(int WaitForSecs)
		{
			// Checks run WaitForSecs * 4 times, 200 ms apart; the visibility test is the
			// layout box and CSS visibility check in IsVisible.
			for (int Counter = 0; Counter < (WaitForSecs*4); Counter++)
			{
				if (IsVisible().success) return new automationStatus() { success = true, message = "Element is visible." };
				System.Threading.Thread.Sleep(200);
			}
			return new automationStatus() { success = false, message = "Element was not visible. Timed out after " + WaitForSecs.ToString() + " seconds." };
		}

		/// <summary>
		/// Uses JS to check the element is not visible (via CSS).
		/// Waits in loop until we either timeout.
		/// </summary>
		/// <returns>automationStatus object.</returns>
		/// <param name="WaitForSecs">How long to wait in seconds</param>

		public automationStatus WaitUntilNotVisible(int WaitForSecs)
		{
			// Any failure of IsVisible, including a script error, ends this wait with success.
			for (int Counter = 0; Counter < (WaitForSecs*4); Counter++)
			{
				if (!IsVisible().success) return new automationStatus() { success = true, message = "Element is not visible." };
				System.Threading.Thread.Sleep(200);
			}
			return new automationStatus() { success = false, message = "Element is visible. Timed out after " + WaitForSecs.ToString() + " seconds." };
		}
		#endregion
		#region "Child element search"
		/// <summary>
		/// find an element (could be many)
		/// </summary>
		private IWebElement pGetElement(string match, elementSearchTarget target)
		{
			// Stays null when the target is none of the handled kinds; callers treat null as not
			// found.
			IWebElement foundElement = null;

			// FindElement throws when nothing matches; the catch turns that into null so callers
			// test for null instead of catching.
			try
			{
				// Class : https://www.w3.org/TR/selectors-4/#class-html
				if (target == elementSearchTarget.ClassName)
					foundElement = pWE.FindElement(By.ClassName(match));
				// use particular css selector : https://www.w3.org/TR/selectors-4/#structural-pseudos
				if (target == elementSearchTarget.CssSelector)
					foundElement = pWE.FindElement(By.CssSelector(match));
				// Use ID. Yeah didnt see that either ....Id : https://www.w3.org/TR/selectors-4/#id-selector
				if (target == elementSearchTarget.Id)
					foundElement = pWE.FindElement(By.Id(match));
				// link text (anchors) :  https://w3c.github.io/html/semantics-embedded-content.html#the-a-element
				if (target == elementSearchTarget.LinkText)
					foundElement = pWE.FindElement(By.LinkText(match));
				// by name attributes. datt. https://www.w3.org/TR/selectors-4/#attribute-representation
				if (target == elementSearchTarget.Name)
					foundElement = pWE.FindElement(By.Name(match));
				// partial link text :  https://w3c.github.io/html/semantics-embedded-content.html#the-a-element
				if (target == elementSearchTarget.PartialLinkText)
					foundElement = pWE.FindElement(By.PartialLinkText(match));
				// tag names : https://www.w3.org/TR/selectors-4/#type-selectors
				if (target == elementSearchTarget.TagName)
					foundElement = pWE.FindElement(By.TagName(match));
				// xPath
				if (target == elementSearchTarget.xPath)
					foundElement = pWE.FindElement(By.XPath(match));

				// Every branch is tested even after one matches, but the targets are exclusive, so
				// at most one search runs.
				return foundElement;
			}
			catch (Exception) { return null; }
		}

		/// <summary>
		/// find an list of elements (could be many). but one by one...
		/// </summary>
		private ReadOnlyCollection<IWebElement> pGetElements(string match, elementSearchTarget target)
		{
			// Stays null for an unhandled target, which callers report as not found, unlike an
			// empty list.
			ReadOnlyCollection<IWebElement> foundElement = null;

			try
			{
				// Class : https://www.w3.org/TR/selectors-4/#class-html
				if (target == elementSearchTarget.ClassName)
					foundElement = pWE.FindElements(By.ClassName(match));
				// use particular css selector : https://www.w3.org/TR/selectors-4/#structural-pseudos
				if (target == elementSearchTarget.CssSelector)
					foundElement = pWE.FindElements(By.CssSelector(match));
				// Use ID. Yeah didnt see that either ....Id : https://www.w3.org/TR/selectors-4/#id-selector
				if (target == elementSearchTarget.Id)
					foundElement = pWE.FindElements(By.Id(match));
				// link text (anchors) :  https://w3c.github.io/html/semantics-embedded-content.html#the-a-element
				if (target == elementSearchTarget.LinkText)
					foundElement = pWE.FindElements(By.LinkText(match));
				// by name attributes. datt. https://www.w3.org/TR/selectors-4/#attribute-representation
				if (target == elementSearchTarget.Name)
					foundElement = pWE.FindElements(By.Name(match));
				// partial link text :  https://w3c.github.io/html/semantics-embedded-content.html#the-a-element
				if (target == elementSearchTarget.PartialLinkText)
					foundElement = pWE.FindElements(By.PartialLinkText(match));
				// tag names : https://www.w3.org/TR/selectors-4/#type-selectors
				if (target == elementSearchTarget.TagName)
					foundElement = pWE.FindElements(By.TagName(match));
				// xPath
				if (target == elementSearchTarget.xPath)
					foundElement = pWE.FindElements(By.XPath(match));
				return foundElement;
			}
			catch (Exception) { return null; }
		}

		/// <summary>
		/// Determines whether this element has a matching child element
		/// </summary>
		/// <returns>automationStatus result set. Webelement is the queried object.</returns>
		/// <param name="match">Match on element.</param>
		/// <param name="target">Target.</param>
		public automationStatus HasElement(string match, elementSearchTarget target)
		{
			// Returns the cached last element only when it was found from this element with the
			// same match text and target; the key holds all three.
			if (driver.isLastElement($"{pIdentifiedBy}>{match}-{target}")) return new automationStatus() { success = true, message = $"found '{match}' - matches last element used  -{target.ToString()}", webElement = driver.lastelement };
			try
			{
                // Searches start from this element, so only its descendants are considered.
                var ele = pGetElement(match, target);
				if (ele == null)
					return new automationStatus() { message = "Could not find '" + match + "' - " + target.ToString() };
                // Building the new wrapper also sets it as the driver's last element through the
                // constructor.
                return new automationStatus() { success = true, message = "found '" + match + "' - " + target.ToString(), webElement = new WebElement(ele, driver, $"{pIdentifiedBy}>{match}-{target}") };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = "Could not find element." + e.Message };
			}
		}


		/// <summary>
		/// Determines whether this element has any child elements of class name.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="match">Match on element.</param>
		/// <param name="count">Expected count, will fail otherwise.</param>
		/// <param name="target">Target.</param>
		public automationStatus HasElementCount(string match, int count,elementSearchTarget target)
		{
			try
			{
				ReadOnlyCollection<IWebElement> foundElement = pGetElements(match, target);
				// Null here means the search threw or the target matched none of the handled
				// kinds; FindElements itself returns an empty list for no matches, which then goes
				// through the count test.
				if (foundElement == null)
					return new automationStatus() { message = $"Failed to find '{match}' - {target.ToString()}" };
				// An empty result is a valid count of zero, so HasElementCount with count 0
				// succeeds when nothing matches.
				if (foundElement.Count != count)
					return new automationStatus() { message = $"Element count did not match '{match}' - {target.ToString()} - Expected {count} but got {foundElement.Count}" };
				return new automationStatus() { success = true, message = $"found '{match}' - {target.ToString()} - Has {count} elements" };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = "Could not find element." + e.Message };
			}
		}

		/// <summary>
		/// Determines whether this element has any child elements of class name less than X.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="match">Match on element.</param>
		/// <param name="count">Expected count, will fail otherwise.</param>
		/// <param name="target">Target.</param>
		public automationStatus HasElementCountLessThan(string match, int count, elementSearchTarget target)
		{
			try
			{
				ReadOnlyCollection<IWebElement> foundElement = pGetElements(match, target);
				if (foundElement == null)
					return new automationStatus() { message = $"Failed to find '{match}' - {target.ToString()}" };
				// Strict less-than written as Count > count - 1; e.g. count 3 accepts 0, 1 or 2
				// elements.
				if (foundElement.Count > count - 1)
					return new automationStatus() { message = $"Element count did not match '{match}' - {target.ToString()} - Expected less than {count} but got {foundElement.Count}" };
				return new automationStatus() { success = true, message = $"found '{match}' - {target.ToString()} - Has less than {count} elements" };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = "Could not find element." + e.Message };
			}
		}

		/// <summary>
		/// Determines whether this element has any child elements of class name greater than X.
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="count">Expected count, will fail otherwise.</param>
		/// <param name="match">Match on element.</param>
		/// <param name="target">Target.</param>
		public automationStatus HasElementCountMoreThan(string match, int count,elementSearchTarget target)
		{
			try
			{
				ReadOnlyCollection<IWebElement> foundElement = pGetElements(match, target);
				if (foundElement == null)
					return new automationStatus() { message = $"Failed to find '{match}' - {target.ToString()}" };
				// Strict greater-than written as Count < count + 1; e.g. count 3 needs at least 4
				// elements.
				if (foundElement.Count < count + 1)
					return new automationStatus() { message = $"Element count did not match '{match}' - {target.ToString()} - Expected more than {count} but got {foundElement.Count}" };
				return new automationStatus() { success = true, message = $"found '{match}' - {target.ToString()} - Has more than {count} elements" };
			}
			catch (Exception e)
			{
				return new automationStatus() { message = "Could not find element." + e.Message };
			}
		}

		/// <summary>
		/// Returns the child element that matches the criteria suplied in the index parameter
		/// </summary>
		/// <returns>automationStatus result set. Webelement is the queried object.</returns>
		/// <param name="index">Index of the element to fetch</param>
		/// <param name="match">Match on element.</param>
		/// <param name="target">Target.</param>
		public automationStatus GetElement(string match,int index, elementSearchTarget target)
		{
			// Indexed lookups are cached under this element's key, then "match-target-Index[n]",
			// the same string passed as criteria on the line that builds the result, so the two
			// must stay in step for the cache to hit.
			if (driver.isLastElement($"{pIdentifiedBy}>{match}-{target}-Index[{index}]")) return new automationStatus() { success = true, message = $"found '{match}' - matches last element used  -{target.ToString()}", webElement = driver.lastelement };
			try
			{
				ReadOnlyCollection<IWebElement> foundElement = pGetElements(match, target);
				if (foundElement == null)
					return new automationStatus() { message = $"Failed to find '{match}' - {target.ToString()}" };
				// Index is zero-based: with 3 matches, indexes 0 to 2 pass and 3 fails here. A
				// negative index passes this test and throws in the indexer, landing in the catch.
				if (foundElement.Count < index + 1)
					return new automationStatus() { message = $"Element at index does not exist '{match}' - {target.ToString()} - Index {index}" };
				// The found element is tagged with the indexed key, and building it also makes it
				// the driver's last element.
				return new automationStatus() { success = true, message = $"found '{match}' - {target.ToString()} - Got element {index} elements",webElement = new WebElement(foundElement[index], driver, $"{pIdentifiedBy}>{match}-{target}-Index[{index}]") };

			}
			catch (Exception e)
			{
				return new automationStatus() { message = "Could not find element." + e.Message };
			}
		}

		/// <summary>
		/// Returns the child element that matches the criteria suplied in the index parameter
		/// </summary>
		/// <returns>automationStatus result set. Webelement is the queried object.</returns>
		/// <param name="match">Match on element.</param>
		/// <param name="target">Target.</param>
		public automationStatus GetElement(string match, elementSearchTarget target)
		{
			// Shorthand for the first match; its key ends in "-Index[0]", separate from
			// HasElement's key.
			return GetElement(match, 0, target);
		}

		#endregion
		#region "Drag and drop"

		/// <summary>
		/// Drags and drops elements
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="we">The WebElement to drag and drop to (target)</param>
		public automationStatus DragAndDrop(WebElement we)
		{
			try
			{
				Actions act = new Actions(driver.rawSeleniumDriver);
				// Drags from this element onto the target element's centre.
				act.DragAndDrop(this.rawSeleniumElement, we.rawSeleniumElement).Perform();
				// Returns this wrapper so calls can be chained on the dragged element.
				return new automationStatus() { success = true, message = "Drag and dropped element.", webElement = this };
			}
			catch (Exception e) { return new automationStatus() { message = "Could not drag & drop element." + e.Message }; }
		}

		/// <summary>
		/// Drags and drops an element to the specified offset
		/// </summary>
		/// <returns>automationStatus result set.</returns>
		/// <param name="x">The amount of pixels to move the element in an x axis.</param>
		/// <param name="y">The amount of pixels to move to element in a y axis.</param>
		public automationStatus DragAndDropToOffset(int x, int y)
		{
			try
			{
				Actions act = new Actions(driver.rawSeleniumDriver);
				// Offsets are relative to where the drag begins, in pixels.
				act.DragAndDropToOffset(this.rawSeleniumElement, x, y).Build().Perform();
				return new automationStatus() { success = true, message = "Drag and dropped by offset.", webElement = this };
			}
			catch (Exception e) { return new automationStatus() { message = "Could not drag & drop by offset." + e.Message }; }
		}
		#endregion

	}
}
