/*
 * Registers a set of Gherkin sentences for driving a web browser and implements each one as a
 * static handler that shares one delegate signature. Init passes each regex, its example line, its
 * help text and its handler to CustomGherkinStatements.CreateStatement, and does so only on the
 * first call. Each handler first calls BasicChecks, which settles manual and desktop modes and
 * refuses a missing or closed driver. It then checks how many groups the regex captured, reads the
 * captured strings from the single match, and calls either the WebDriver or a WebElement located
 * through it. Every outcome becomes a GherkinStatementResult. Script steps first rebuild the page
 * global $PickleTS through UpdatedBrowserJSObj so that JavaScript sees the current test variables
 * and last element, and processCustomJSStatement lets a named page function act as a sentence
 * handler that replies in JSON.
 */
#pragma warning disable


using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using pickle.automation;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;

namespace pickle.core.GherkinStatements
{
    /// <summary>
    /// Every member is static and the only field is the registration guard. Handlers therefore
    /// carry nothing between calls themselves: anything a step leaves for a later one lives in the
    /// WebDriver or the DynamicTestData passed in. That includes the current page, frame and tab,
    /// and the recorded variables.
    /// </summary>
    class BrowserAutomation
    {
        /// <summary>
        /// Becomes true on the first Init call and is never reset here, so the statement table is
        /// built once and later calls to Init return without doing anything.
        /// </summary>
        static bool isInit = false;
        /// <summary>
        /// The capture groups of each pattern fix what its handler later reads from
        /// matches[0].Groups, by position and by count. Changing a pattern's wording, group order
        /// or number of groups therefore means changing the index reads and the Groups.Count test
        /// in the matching handler as well.
        /// </summary>
        public static void Init()
        {
            // A second registration pass would add every sentence again, so repeat calls stop
            // here.
            if (isInit)
                return;
            // The flag is set before any CreateStatement call. Any call to Init made while
            // registration is still under way then also returns at once instead of starting a
            // second pass.
            isInit = true;
            
            // In the C# source, \\\"(.+)\\\" becomes the regex \"(.+)\", where \" matches a
            // literal double quote, so the single group captures the text between the quotes.
            // Because .+ is greedy, the capture runs to the last quote on the line, which keeps
            // quotes inside the URL part of the capture.
            CustomGherkinStatements.CreateStatement("I go to \\\"(.+)\\\"", "Given I go to \"URL\"", "Navigate to a URL in the browser.", NavigateToURL);
            CustomGherkinStatements.CreateStatement("I am on \\\"(.+)\\\"", "Given I am on \"URL\"", "Validate the current browser URL.", IsURL);
            CustomGherkinStatements.CreateStatement("I am not on \\\"(.+)\\\"", "Given I am not on \"URL\"", "Validate the current browser URL is not the specified.", IsNotURL);
            CustomGherkinStatements.CreateStatement("I am on the host \\\"(.+)\\\"", "Given I am on the host \"host\"", "Validate the current browser URL is within a specified host.", IsDomain);
            CustomGherkinStatements.CreateStatement("I am not on the host \\\"(.+)\\\"", "Given I am not on the host \"host\"", "Validate the current browser URL is not within a specified host.", IsNotDomain);

            // These sentences have no capture group, so their single match has a Groups collection
            // holding only the whole match. That is why their handlers require Groups.Count to be
            // exactly 1.
            CustomGherkinStatements.CreateStatement("I reload the page", "Given I reload the page", "Reload the current page.", ReloadPage);
            CustomGherkinStatements.CreateStatement("I move backward one page","Given I move backward one page", "Navigate backward one page.", NavigateBack);
            CustomGherkinStatements.CreateStatement("I move forward one page", "Given I move forward one page", "Navigate forward one page.", NavigateForward);

            // Press and click share the same handler and behave identically. Follow, registered
            // just below, adds one rule: the located element must be an a tag.
            CustomGherkinStatements.CreateStatement("I press \\\"(.+)\\\"", "Given I press \"<element>\"", "Click a web <element> based on Name, Link Text, Id, CSS Selector or XPath.", Click);
            CustomGherkinStatements.CreateStatement("I click \\\"(.+)\\\"", "Given I click \"<element>\"", "Click a web element based on Name, Link Text, Id, CSS Selector or XPath.", Click);
            CustomGherkinStatements.CreateStatement("I follow \\\"(.+)\\\"", "Given I follow \"<element>\"", "Click a link based on Name, Link Text, Id, CSS Selector or XPath.", FollowLink);

            // Both fill-in phrasings map to FillIn. The with form gives the element first and the
            // value second; the for form gives the value first. FillIn tells them apart by looking
            // for the literal text " for " in the whole match and swaps the two captures when it
            // finds it.
            CustomGherkinStatements.CreateStatement("I fill in \\\"(.+)\\\" with \\\"(.+)\\\"", "Given I fill in \"<element>\" with \"value\"", "Replace a form fields value with that specified.", FillIn);
            CustomGherkinStatements.CreateStatement("I fill in \\\"(.+)\\\" for \\\"(.+)\\\"", "Given I fill in \"<value>\" for \"<element>\"", "Replace a form fields value with that specified.", FillIn);

            CustomGherkinStatements.CreateStatement("the \\\"(.+)\\\" field should contain \\\"(.+)\\\"", "Given the \"<field>\" field should contain \"<match>\"", "The value of a specified form field should contain <match>.", FieldContains);
            CustomGherkinStatements.CreateStatement("the \\\"(.+)\\\" field should not contain \\\"(.+)\\\"", "Given the \"<field>\" field should not contain \"<match>\"", "The value of a specified form field should not contain <match>.", FieldNotContains);
            CustomGherkinStatements.CreateStatement("I should see \\\"(.+)\\\" in the \\\"(.+)\\\" element", "Given I should see \"<match>\" in the \"<field>\" element", "The value of a specified form field should contain <match>.", FieldContains);
            CustomGherkinStatements.CreateStatement("I should not see \\\"(.+)\\\" in the \\\"(.+)\\\" element", "Given I should not see \"<match>\" in the \"<field>\" element", "The value of a specified form field should not contain <match>.", FieldNotContains);
            // The {(.+)} group captures the variable name between the braces. The handler stores
            // the element's value under that name in DynamicTestData, where later steps read it
            // and UpdatedBrowserJSObj copies it into $PickleTS.vars.
            CustomGherkinStatements.CreateStatement("I record the value of \\\"(.+)\\\" to {(.+)}", "Given I record the value of \"<field>\" to {variable}", "The value of a specified form field will be recorded to the specified variable.", CapturValue);
            // This pattern has three captures, attribute, element and variable, in that order.
            // CapturAttribute reads them by exactly those positions and requires a group count of
            // 4.
            CustomGherkinStatements.CreateStatement("I record the \\\"(.+)\\\" of \\\"(.+)\\\" to {(.+)}", "Given I record the \"<attribute>\" of \"<element>\" to {variable}", "The attribute of a specified element will be recorded to the specified variable.", CapturAttribute);
            

            // Selecting by text first clears the list. The additionally and also variants go to a
            // handler that skips the clearing, so on a multi-select list they add to the existing
            // choice instead of replacing it.
            CustomGherkinStatements.CreateStatement("I select \\\"(.+)\\\" from \\\"(.+)\\\"", "Given I select \"<option>\" from \"<optionlist>\"", "Select an option from the option list.", SelectOption);
            CustomGherkinStatements.CreateStatement("I additionally select \\\"(.+)\\\" from \\\"(.+)\\\"", "Given I additionally select \"<option>\" from \"<optionlist>\"", "Select another option from the option list.", AlsoSelectOption);
            CustomGherkinStatements.CreateStatement("I also select \\\"(.+)\\\" from \\\"(.+)\\\"", "Given I also select \"<option>\" from \"<optionlist>\"", "Select another option from the option list.", AlsoSelectOption);

            // Here (\\d+) has no quotes around it. A quoted number such as "3" therefore goes to
            // the text sentences above, and only a bare number reaches the index handlers, which
            // convert it with Convert.ToInt32.
            CustomGherkinStatements.CreateStatement("I select (\\d+) from \\\"(.+)\\\"", "Given I select <index> from \"<optionlist>\"", "Select an option index from the option list.", SelectOptionIndex);
            CustomGherkinStatements.CreateStatement("I additionally select (\\d+) from \\\"(.+)\\\"", "Given I additionally select <index> from \"<optionlist>\"", "Select another option index from the option list.", AlsoSelectOptionIndex);
            CustomGherkinStatements.CreateStatement("I also select (\\d+) from \\\"(.+)\\\"", "Given I also select <index> from \"<optionlist>\"", "Select another option index from the list.", AlsoSelectOptionIndex);

            CustomGherkinStatements.CreateStatement("I check \\\"(.+)\\\"", "Given I check \"<checkbox>\"", "Check the checkbox element.", Check);
            CustomGherkinStatements.CreateStatement("I uncheck \\\"(.+)\\\"", "Given I uncheck \"<checkbox>\"", "Uncheck the checkbox element.", Uncheck);

            // AttachFile itself expands no %scriptpath% or %docpath% marker. It tests the captured
            // path with File.Exists exactly as it reaches the handler.
            CustomGherkinStatements.CreateStatement("I attach the file \\\"(.+)\\\" to \\\"(.+)\\\"", "Given I attach the file \"<filename>\" to \"<file form field>\" #use %scriptpath% or %docpath% in the path if needed", "Attach a file to a file form field.", AttachFile);

            // Both phrasings search the whole page source through SourceContains rather than any
            // one element. The negative pair below uses the same call with the outcome inverted.
            CustomGherkinStatements.CreateStatement("I should see \\\"(.+)\\\"", "Given I should see \"<search text>\"", "The source contains the search text.", ContentContains);
            CustomGherkinStatements.CreateStatement("the response should contain \\\"(.+)\\\"", "Given the response should contain \"<search text>\"", "The source contains the search text.", ContentContains);

            CustomGherkinStatements.CreateStatement("I should not see \\\"(.+)\\\"", "Given I should not see \"<search text>\"", "The source does not contain the search text.", ContentNotContains);
            CustomGherkinStatements.CreateStatement("the response should not contain \\\"(.+)\\\"", "Given the response should not contain \"<search text>\"", "The source does not contain the search text.", ContentNotContains);

            // The checked and not checked sentences call two separate WebElement methods,
            // IsChecked and IsNotChecked, instead of negating a single result. Each method's own
            // success flag decides its step.
            CustomGherkinStatements.CreateStatement("the \\\"(.+)\\\" checkbox should be checked", "Given the \"<checkbox>\" checkbox should be checked", "The checkbox field should be checked.", IsChecked);
            CustomGherkinStatements.CreateStatement("the \\\"(.+)\\\" checkbox should not be checked", "Given the \"<checkbox>\" checkbox should not be checked", "The checkbox field should not be checked.", IsNotChecked);

            // Full-address sentences reuse IsURL and IsNotURL. The url should match forms use
            // URLContains and URLNotContains, which test for a case-insensitive substring rather
            // than the whole address.
            CustomGherkinStatements.CreateStatement("I should be on \\\"(.+)\\\"", "Given I should be on \"<URL>\"", "The page should be the specified URL.", IsURL);
            CustomGherkinStatements.CreateStatement("the url should match \\\"(.+)\\\"", "Given the url should match \"<URL Fragment>\"", "The page URL should contain the URL Fragment.", URLContains);
            CustomGherkinStatements.CreateStatement("I should not be on \\\"(.+)\\\"", "Given I should not be on \"<URL>\"", "The page should not be the specified URL.", IsNotURL);
            CustomGherkinStatements.CreateStatement("the url should not match \\\"(.+)\\\"", "Given the url should not match \"<URL Fragment>\"", "The page URL should not contain the specified URL Fragment.", URLNotContains);

            // Index sentences are registered both with and without quotes around the number: four
            // patterns for two handlers. Both handlers turn the number into an XPath position
            // under body.
            CustomGherkinStatements.CreateStatement("the (\\d+) element should contain \\\"(.+)\\\"", "Given the <index> element should contain \"<value>\"", "The <index> element should have the specified value.", IsValueByIndex);
            CustomGherkinStatements.CreateStatement("the \"(\\d+)\" element should contain \\\"(.+)\\\"", "Given the \"<index>\" element should contain \"<value>\"", "The <index> element should have the specified value.", IsValueByIndex);
            CustomGherkinStatements.CreateStatement("the \"(\\d+)\" element should not contain \\\"(.+)\\\"", "Given the \"<index>\" element should not contain \"<value>\"", "The <index> element should not have the specified value.", IsNotValueByIndex);
            CustomGherkinStatements.CreateStatement("the (\\d+) element should not contain \\\"(.+)\\\"", "Given the <index> element should not contain \"<value>\"", "The <index> element should not have the specified value.", IsNotValueByIndex);

            // These two only test whether GetElement can resolve the text. Visibility is left to
            // the is on the page and user can see sentences further down.
            CustomGherkinStatements.CreateStatement("I should see an \\\"(.+)\\\" element", "Given I should see an \"<element>\" element", "The element exists on the page.", ElementExists);
            CustomGherkinStatements.CreateStatement("I should not see an \\\"(.+)\\\" element", "Given I should not see an \"<element>\" element", "The element does not exist on the page.", ElementNotExists);

            // The code is captured as digits and parsed with Convert.ToInt32 before StatusCodeIs
            // or StatusCodeIsNot on the driver compares it.
            CustomGherkinStatements.CreateStatement("the response status code should be (\\d+)", "Given the response status code should be <httpCode>", "The HTTP response code is the one specified.", StatsuCodeIs);
            CustomGherkinStatements.CreateStatement("the response status code should not be (\\d+)", "Given the response status code should not be <httpCode>", "The HTTP response code is not the one specified.", StatsuCodeIsNot);

            // The timed sentences put the element in the first capture and the seconds in the
            // second. Their handlers read Groups[1] as the element and Groups[2] as the timeout.
            CustomGherkinStatements.CreateStatement("I wait for (\\d+) seconds", "Given I wait for <num-seconds> seconds", "The script will wait for the specified number of seconds.", WaitForTime);
            CustomGherkinStatements.CreateStatement("I wait for \\\"(.+)\\\" element to be on the page within (\\d+) seconds", "Given I wait for \"<element>\" element to be on the page within <num-seconds> seconds", "Waits for the specified element to be visible on the page (not always to the user).", WaitForElementVisible);
            CustomGherkinStatements.CreateStatement("I wait for \\\"(.+)\\\" element to be on the screen within (\\d+) seconds", "Given I wait for \"<element>\" element to be on the screen within <num-seconds> seconds", "Waits for the specified element to be visible to the user.", WaitForElementOnScreen);
            CustomGherkinStatements.CreateStatement("I wait for \\\"(.+)\\\" element to not be on the page within (\\d+) seconds", "Given I wait for \"<element>\" element to not be on the page within <num-seconds> seconds", "Waits for the specified element to not be visible on the page.", WaitForElementNotVisible);
            CustomGherkinStatements.CreateStatement("I wait for \\\"(.+)\\\" element to not be on the screen within (\\d+) seconds", "Given I wait for \"<element>\" element to not be on the screen within <num-seconds> seconds", "Waits for the specified element to not be visible to the user.", WaitForElementOffScreen);

            // On the page maps to WebElement.IsVisible and on the screen maps to IsOnScreen. The
            // same mapping holds for the instant checks here and for the timed waits above.
            CustomGherkinStatements.CreateStatement("\\\"(.+)\\\" element is on the page", "Given \"<element>\" element is on the page", "Validates that the specified element is on the page (not always visible to the user).", ElementVisible);
            CustomGherkinStatements.CreateStatement("the user can see \\\"(.+)\\\" element", "Given the user can see \"<element>\" element", "Validates that the specified element is visible to the user.", ElementOnScreen);
            CustomGherkinStatements.CreateStatement("\\\"(.+)\\\" element is not on the page", "Given \"<element>\" element is not on the page", "Validates that the specified element is not on the page.", ElementNotVisible);
            CustomGherkinStatements.CreateStatement("the user cannot see \\\"(.+)\\\" element", "Given the user cannot see \"<element>\" element", "Validates that the specified element is not visible to the user.", ElementNotOnScreen);
            // The scroll sentence is judged by IsOnScreen after scrolling. The submit sentence is
            // judged by the element's Submit result.
            CustomGherkinStatements.CreateStatement("I scroll \\\"(.+)\\\" element into view", "Given I scroll \"<element>\" element into view", "Scroll the specified element into view.", ElementScrollToView);
            CustomGherkinStatements.CreateStatement("I submit the form \\\"(.+)\\\"", "Given I submit the form \"<formElement>\"", "Submit a webform using standard submit functionality.", ElementSubmit);

            // The simulate sentences go through the element's SyntheticEvents object rather than
            // the native Click or SendKeys used by the press and fill-in sentences. The typing
            // form captures the text first and the element second.
            CustomGherkinStatements.CreateStatement("I simulate a click on \\\"(.+)\\\"", "Given I simulate a click on \"<Element>\"", "Simulate a mouse right click on the element using Syn.js.", ElementSynClick);
            CustomGherkinStatements.CreateStatement("I simulate a double click on \\\"(.+)\\\"", "Given I simulate a double click on \"<Element>\"", "Simulate a mouse right double click on the element using Syn.js.", ElementSynDblClick);
            CustomGherkinStatements.CreateStatement("I simulate typing \\\"(.+)\\\" into \\\"(.+)\\\"", "Given I simulate typing \"text\" into \"<Element>\"", "Simulate typing the specified text into the element using Syn.js.", ElementSynType);
            

            // Besides running the file in the page, the handler passes the script text to
            // CustomGherkinStatements.parseStatementsfromJSScript with scenario scope.
            CustomGherkinStatements.CreateStatement("I run the local JavaScript file \\\"(.+)\\\"", "Given I run the local JavaScript file \"Filename\"", "Runs a locally stored JavaScript file. Allows the inserting of custom funcitons that can be run later. #use %scriptpath% or %docpath% in the path if needed", InsertScript);

            // All four JavaScript sentences refresh $PickleTS first. The returns true, returns
            // false and record variants prefix the captured text with return, so that text must be
            // a single expression such as a function call.
            CustomGherkinStatements.CreateStatement("I run the JavaScript command \\\"(.+)\\\"", "Given I run the JavaScript command \"<JsCommand>\"", "Runs a JavaScript command against the browser.", RunScript);
            CustomGherkinStatements.CreateStatement("the JavaScript function \\\"(.+)\\\" returns true", "Given the JavaScript function \"<JsCommand>\" returns true", "Runs a JavaScript function against the browser and ensures that it returns true.", RunScriptTrue);
            CustomGherkinStatements.CreateStatement("the JavaScript function \\\"(.+)\\\" returns false", "Given the JavaScript function \"<JsCommand>\" returns false", "Runs a JavaScript function against the browser and ensures that it returns false.", RunScriptFalse);
            CustomGherkinStatements.CreateStatement("I record the result of the JavaScript function \\\"(.+)\\\" to {(.+)}", "Given I record the result of the JavaScript function \"<JSCommand>\" to {field}", "Runs a JavaScript function and record the response into the specified field.", RecordScript);

            // Clear goes through WebElement.Clear, separate from FillIn, so a field can be emptied
            // without typing anything.
            CustomGherkinStatements.CreateStatement("I clear \\\"(.+)\\\"", "Given I clear \"<element>\"", "Clear the specified field.", Clear);

            // Both alert sentences take no argument and act on the driver directly, with no
            // element lookup.
            CustomGherkinStatements.CreateStatement("I dismiss the alert", "Given I dismiss the alert", "Dismisses the javascript alert message box.", DismissAlert);
            CustomGherkinStatements.CreateStatement("I accept the alert", "Given I accept the alert", "Accepts the javascript alert message box.", AcceptAlert);

            // First and last take no argument. In tab <n> the number is one-based, and TabIndex
            // subtracts 1 before calling MoveToTab.
            CustomGherkinStatements.CreateStatement("I switch to the first tab", "Given I switch to the first tab", "Switch to the first browser tab.", TabFirst);
            CustomGherkinStatements.CreateStatement("I switch to the last tab", "Given I switch to the last tab", "Switch to the last browser tab.", TabLast);
            CustomGherkinStatements.CreateStatement("I switch to tab (\\d+)", "Given I switch to tab <tabNumber>", "Switch to the browser tab specified. Tabs are indexed from 1-[total number of tabs].", TabIndex);
                        
            // Switching frames changes which document later GetElement calls search. IFrameDefault
            // returns to the top document, and IFrameSwitchParent calls MoveToParentFrame on a
            // located iframe element.
            CustomGherkinStatements.CreateStatement("I switch to the iFrame \\\"(.+)\\\"", "Given I switch to the iFrame \"<element>\"", "Switches to the specified iFrame.", IFrameSwitch);
            CustomGherkinStatements.CreateStatement("I switch to the default content", "Given I switch to the default content", "Switches to the dfault fram/document.", IFrameDefault);
            CustomGherkinStatements.CreateStatement("I switch to the parent iFrame of \\\"(.+)\\\"", "Given I switch to the parent iFrame of \"<element>\"", "Switches to the specified parent of the specified iFrame.", IFrameSwitchParent);

            // The set form captures the name then the value. The contains and does not contain
            // forms pass the same pair to CookieValueIs and differ only in how they read its
            // result.
            CustomGherkinStatements.CreateStatement("I delete all cookies", "Given I delete all cookies", "Delete all cookies associated with the current site.", CookieDeleteAll);
            CustomGherkinStatements.CreateStatement("I delete the cookie called \\\"(.+)\\\"", "Given I delete the cookie called \"<cookie>\"", "Deletes the specified cookie.", CookieDelete);
            CustomGherkinStatements.CreateStatement("I set the cookie called \\\"(.+)\\\" to \\\"(.+)\\\"", "Given I set the cookie called \"<cookie>\" to \"<value>\"", "Add/updates a cookie with the value specified.", CookieAdd);
            CustomGherkinStatements.CreateStatement("the cookie called \\\"(.+)\\\" contains \\\"(.+)\\\"", "Given the cookie called \"<cookie>\" contains \"<value>\"", "Verfies the cookie has a specified value.", CookieIs);
            CustomGherkinStatements.CreateStatement("the cookie called \\\"(.+)\\\" does not contain \\\"(.+)\\\"", "Given the cookie called \"<cookie>\" does not contain \"<value>\"", "Verfies the cookie is not a specified value.", CookieIsNot);
            // These two capture sentences differ from CapturValue only in what they read:
            // getInnerText().data or getInnerHTML().data instead of GetValue<string>.
            CustomGherkinStatements.CreateStatement("I record the innertext of \\\"(.+)\\\" to {(.+)}", "Given I record the innertext of \"<element>\" to {variable}", "The innertext of a specified element will be recorded to the specified variable.", CaptureInnerText);
            CustomGherkinStatements.CreateStatement("I record the innerhtml of \\\"(.+)\\\" to {(.+)}", "Given I record the innerhtml of \"<element>\" to {variable}", "The inner HTML of a specified element will be recorded to the specified variable.", CaptureInnerHTML);
        }

        /// <summary>
        /// Shared precondition for every handler. It returns null when the step may go ahead
        /// against a live browser; otherwise it returns a finished result that the caller hands
        /// back unchanged. Every result it builds sets matched to true, so the sentence still
        /// counts as recognised even when it cannot run.
        /// </summary>
        private static GherkinStatementResult BasicChecks(ExecutionMethod method, WebDriver autom)
        {
            // Manual mode is tested before the driver, so a manual run reports success for a
            // browser step with no browser open at all.
            if (method == ExecutionMethod.Manual)
                return new GherkinStatementResult() { success = true, matched = true, message = "Execute manually" };
            // Desktop automation cannot run these steps. The failure names AutoWeb in ExecuteVia
            // as the mode that can.
            if (method == ExecutionMethod.AutoDesktop)
                return new GherkinStatementResult() { success = false, matched = true, message = "Automated Desktop Behaviour not supported for this command.", ExecuteVia = ExecutionMethod.AutoWeb };

            // One test covers three driver states: no driver object, a driver never initialised,
            // and one already closed. The null test comes first, so the isInit and isClosed reads
            // never run on a null reference.
            if (autom == null || autom.isInit == false || autom.isClosed == true)
                return new GherkinStatementResult() { success = false, matched = true, message = "Selenium driver not intialised or is closed.", ExecuteVia = ExecutionMethod.AutoWeb };
            // Null is the signal to continue. Every handler tests the returned value for null
            // rather than reading a success flag from it.
            return null;
        }

        /// <summary>
        /// Loads the captured address in the browser through NavigateTo. The driver's own message
        /// is appended to the failure text, so the log shows why navigation failed.
        /// </summary>
        public static GherkinStatementResult NavigateToURL(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            // Any non-null check result ends the step here, before the match collection is
            // touched.
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                // All matches of the pattern in the statement arrive in matches. Exactly one is
                // required, so the step acts on a single capture set.
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "Expected a URL", ExecuteVia = ExecutionMethod.AutoWeb };
                // Groups counts the whole match as group 0, so one captured URL gives a count of
                // 2. If a group is added to the pattern, this test sends every use of the sentence
                // down the Only Expected a URL path.
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "Only Expected a URL", ExecuteVia = ExecutionMethod.AutoWeb };
                
                // Group 1 is the text between the quotes, used exactly as captured: no trimming
                // and no change of case.
                String URL = matches[0].Groups[1].Value;
                // NavigateTo reports through a result object with success and message fields
                // rather than by returning a bare flag.
                var msg = autom.NavigateTo(URL);
                if (msg.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Navigated to {" + URL + "}.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Failed to navigate to {" + URL + "} - " + msg.message, ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Removes one cookie by its captured name through DeleteCookie. The failure text is just
        /// Failed., without the driver's message, unlike the delete-all handler.
        /// </summary>
        public static GherkinStatementResult CookieDelete(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name of a cookie.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name of a cookie.", ExecuteVia = ExecutionMethod.AutoWeb };

                // The name is passed exactly as captured. Any space inside the quotes is part of
                // the name.
                String Name = matches[0].Groups[1].Value;

                var msg = autom.DeleteCookie(Name);
                if (msg.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Cookie deleted.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Failed.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Takes no argument and clears cookies through DeleteAllCookies. The driver's message is
        /// appended when that call reports failure.
        /// </summary>
        public static GherkinStatementResult CookieDeleteAll(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parameters expected", ExecuteVia = ExecutionMethod.AutoWeb };
                // A count of 1 means the pattern matched with no capture group. That is the only
                // shape this sentence produces.
                if (matches[0].Groups.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parameters expected", ExecuteVia = ExecutionMethod.AutoWeb };


                var msg = autom.DeleteAllCookies();
                if (msg.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Deleted all cookies.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Failed - " + msg.message, ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        public static GherkinStatementResult CookieAdd(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name of a cookie and its value.", ExecuteVia = ExecutionMethod.AutoWeb };
                // Two captures plus the whole match give a count of 3. A sentence with only one
                // quoted part never matches this pattern, so it never gets here.
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name of a cookie and its value.", ExecuteVia = ExecutionMethod.AutoWeb };

                String cookie = matches[0].Groups[1].Value;
                String value = matches[0].Groups[2].Value;

                var msg = autom.AddCookie(cookie,value);
                if (msg.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Cookie Added.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Failed.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Passes when CookieValueIs reports success for the captured name and value. Whether that
        /// means equality or containment is left entirely to CookieValueIs.
        /// </summary>
        public static GherkinStatementResult CookieIs(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name of a cookie and its value.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name of a cookie and its value.", ExecuteVia = ExecutionMethod.AutoWeb };

                String cookie = matches[0].Groups[1].Value;
                String value = matches[0].Groups[2].Value;

                // The value is compared exactly as captured: no trimming or case folding happens
                // here.
                var msg = autom.CookieValueIs(cookie, value);
                if (msg.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Cookie Matches.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Value does not match.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Inverts CookieValueIs: the step passes whenever that call reports failure, for whatever
        /// reason, and fails only when it reports success.
        /// </summary>
        public static GherkinStatementResult CookieIsNot(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name of a cookie and its value.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name of a cookie and its value.", ExecuteVia = ExecutionMethod.AutoWeb };

                String cookie = matches[0].Groups[1].Value;
                String value = matches[0].Groups[2].Value;

                var msg = autom.CookieValueIs(cookie, value);
                // The test is on success == false, so a missing cookie and a differing value both
                // lead to the passing branch.
                if (msg.success == false)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Cookiedoes not match.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Value matches or failed.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Moves the driver into an iframe in three checked stages: resolve the text to an element,
        /// confirm its tag with IsTag, then call MoveToThisFrame. Each stage has its own message,
        /// so a log line tells whether the lookup, the tag test or the switch failed.
        /// </summary>
        public static GherkinStatementResult IFrameSwitch(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                // The same text may be a name, id, XPath, CSS selector or link text. GetElement
                // decides which kind matches.
                String element = matches[0].Groups[1].Value;


                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                // Only an iframe tag passes. Any other element, including one that merely contains
                // an iframe, fails here before a switch is tried.
                var msg2 = msg.webElement.IsTag("iframe");
                if (msg2.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "'" + element + "' is not an iFrame.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg3 = msg.webElement.MoveToThisFrame();
                if (msg3.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Moved to iFrame.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = false, matched = true, message = "Located but failed.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Uses the same lookup and tag test as IFrameSwitch but calls MoveToParentFrame on the
        /// element. The iframe therefore has to be findable from the frame context the driver is in
        /// when the step starts.
        /// </summary>
        public static GherkinStatementResult IFrameSwitchParent(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;


                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg2 = msg.webElement.IsTag("iframe");
                if (msg2.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "'" + element + "' is not an iFrame.", ExecuteVia = ExecutionMethod.AutoWeb };

                // The move is made through the located element's MoveToParentFrame, not through a
                // call on the driver itself.
                var msg3 = msg.webElement.MoveToParentFrame();
                if (msg3.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Moved to iFrame.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = false, matched = true, message = "Located but failed.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Returns to the top-level document through MoveToDefaultContent. It needs no capture and
        /// no element lookup, and it appends the driver's message if the move reports failure.
        /// </summary>
        public static GherkinStatementResult IFrameDefault(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {

                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parameters expected", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parameters expected", ExecuteVia = ExecutionMethod.AutoWeb };



                var msg2 = autom.MoveToDefaultContent();
                if (msg2.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Moved to defailt content.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Failed - " + msg2.message, ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Dismisses an open JavaScript alert through alertDismiss and appends the driver's message
        /// on failure.
        /// </summary>
        public static GherkinStatementResult DismissAlert(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parameters expected", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parameters expected", ExecuteVia = ExecutionMethod.AutoWeb };
                var msg = autom.alertDismiss();
                if (msg.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Alert Dismissed.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Failed to dismiss alert - " + msg.message, ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Switches to the first tab through MoveToFirstTab. No argument is captured.
        /// </summary>
        public static GherkinStatementResult TabFirst(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parameters expected", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parameters expected", ExecuteVia = ExecutionMethod.AutoWeb };
                var msg = autom.MoveToFirstTab();
                if (msg.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Moved to first tab.", ExecuteVia = ExecutionMethod.AutoWeb };
                return new GherkinStatementResult() { success = false, matched = true, message = "Failed to change tab - " + msg.message, ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Switches to the last tab through MoveToLastTab, the counterpart of TabFirst.
        /// </summary>
        public static GherkinStatementResult TabLast(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parameters expected", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parameters expected", ExecuteVia = ExecutionMethod.AutoWeb };
                var msg = autom.MoveToLastTab();
                if (msg.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Moved to last tab.", ExecuteVia = ExecutionMethod.AutoWeb };
                return new GherkinStatementResult() { success = false, matched = true, message = "Failed to change tab - " + msg.message, ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        public static GherkinStatementResult TabIndex(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "Expected tab index (>0)", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "Expected tab index (>0)", ExecuteVia = ExecutionMethod.AutoWeb };

                // This is the only place in these handlers where a captured number is shifted by
                // one. The option-list index sentences pass their number unchanged.
                int tabnum = Convert.ToInt32(matches[0].Groups[1].Value)-1;
                var msg = autom.MoveToTab(tabnum);
                if (msg.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Moved to tab #" + tabnum.ToString() +  ".", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Failed to change tab - " + msg.message, ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Accepts an open JavaScript alert through alertAccept, the mirror of DismissAlert, and
        /// appends the driver's message on failure.
        /// </summary>
        public static GherkinStatementResult AcceptAlert(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parameters expected", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parameters expected", ExecuteVia = ExecutionMethod.AutoWeb };
                var msg = autom.alertAccept();
                if (msg.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Alert Accepted.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Failed to accept alert - " + msg.message, ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Parses the captured digits and hands the comparison to StatusCodeIs. On failure the
        /// driver's message becomes the whole result message, so it has to describe the mismatch
        /// itself.
        /// </summary>
        public static GherkinStatementResult StatsuCodeIs(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "Expected an HTTP Status Code", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "Expected an HTTP Status Code", ExecuteVia = ExecutionMethod.AutoWeb };

                // The pattern only admits digits, so Convert.ToInt32 fails only on a value too
                // large for an int. Example: 404 parses to 404.
                int Code = Convert.ToInt32(matches[0].Groups[1].Value);
                var msg = autom.StatusCodeIs(Code);
                if (msg.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "status code matched.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = msg.message, ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Parses the code the same way as StatsuCodeIs but asks StatusCodeIsNot, and passes that
        /// call's message through on both outcomes.
        /// </summary>
        public static GherkinStatementResult StatsuCodeIsNot(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "Expected an HTTP Status Code", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "Expected an HTTP Status Code", ExecuteVia = ExecutionMethod.AutoWeb };

                int Code = Convert.ToInt32(matches[0].Groups[1].Value);
                var msg = autom.StatusCodeIsNot(Code);
                if (msg.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = msg.message, ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = msg.message, ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Compares the whole current URL with the captured text after lowering both. Letter case
        /// is ignored, but every other character must be identical, including a trailing slash,
        /// query string or fragment.
        /// </summary>
        public static GherkinStatementResult IsURL(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "Expected a URL", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "Only Expected a URL", ExecuteVia = ExecutionMethod.AutoWeb };

                // ToLower uses the current culture's casing rules and is applied to both sides, so
                // they are folded the same way.
                String URL = matches[0].Groups[1].Value.ToLower();
                String curURL = autom.URL.ToLower();
                if (URL == curURL)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Url matches {" + URL + "}.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Url does not match. Found {" + curURL + "}.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// The exact opposite of IsURL: the step passes when the lowered strings differ in any
        /// character.
        /// </summary>
        public static GherkinStatementResult IsNotURL(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "Expected a URL", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "Only Expected a URL", ExecuteVia = ExecutionMethod.AutoWeb };

                String URL = matches[0].Groups[1].Value.ToLower();
                String curURL = autom.URL.ToLower();
                if (URL != curURL)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Url does not match URL. Found {" + curURL + "}.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Url does match {"+ curURL + "}.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Compares only the host part of the current address with the capture, ignoring case.
        /// Equality is exact, so a host with an extra or missing leading label counts as a
        /// different host, and this step passes.
        /// </summary>
        public static GherkinStatementResult IsNotDomain(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "Expected a domain", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "Only Expected a domain", ExecuteVia = ExecutionMethod.AutoWeb };

                // The captured host is lowered in the same way as the driver's host before the
                // strings are compared.
                String host = matches[0].Groups[1].Value.ToLower();
                String curHost = autom.URI.Host.ToLower();
                if (host != curHost)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Host does not match URL. Found {" + curHost + "}.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Host does match {" + curHost + "}.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Passes only when the lowered host equals the lowered capture exactly. A scheme, port or
        /// path typed into the quotes makes it fail.
        /// </summary>
        public static GherkinStatementResult IsDomain(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "Expected a domain", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "Only Expected a domain", ExecuteVia = ExecutionMethod.AutoWeb };

                String host = matches[0].Groups[1].Value.ToLower();
                String curHost = autom.URI.Host.ToLower();
                if (host == curHost)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Host does match URL {" + curHost + "}.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Host does not match. Found {" + curHost + "}.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Reloads the page through autom.Reload and reports only that call's success flag. The
        /// driver's message is not included.
        /// </summary>
        public static GherkinStatementResult ReloadPage(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parametres expected", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parametres expected", ExecuteVia = ExecutionMethod.AutoWeb };
                // The no-capture test above runs first, so Reload is only reached for the exact
                // no-argument sentence.
                if (autom.Reload().success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Reloaded page.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Could not reload page.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Goes back one entry in the browser history through NavigateBack. Only that call's
        /// success flag decides the result.
        /// </summary>
        public static GherkinStatementResult NavigateBack(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parametres expected", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parametres expected", ExecuteVia = ExecutionMethod.AutoWeb };
                if (autom.NavigateBack().success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Moved back one page.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Could not move back one page page.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Goes forward one entry in the browser history through NavigateForward, mirroring
        /// NavigateBack.
        /// </summary>
        public static GherkinStatementResult NavigateForward(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parametres expected", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "No parametres expected", ExecuteVia = ExecutionMethod.AutoWeb };
                if (autom.NavigateForward().success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Moved forward one page.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Could not move forward one page page.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }

        }
        /// <summary>
        /// Resolves the text with GetElement and clicks the result. Lookup failure and click
        /// failure get different messages, so the log shows which step broke.
        /// </summary>
        public static GherkinStatementResult Click(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;
                
                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                               
                // The click goes to the element returned by the lookup, so any frame switch made
                // in an earlier step decides where that element is searched for.
                var msg2 = msg.webElement.Click();
                if (msg2.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Clicked the control.", ExecuteVia = ExecutionMethod.AutoWeb };
                

                return new GherkinStatementResult() { success = false, matched = true, message = "Located but could not click the control.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Works like Click with an extra IsTag("a") test. A button or other element that would
        /// also navigate fails here even though Click would accept it.
        /// </summary>
        public static GherkinStatementResult FollowLink(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;
                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg2 = msg.webElement.IsTag("a");
                if (msg2.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "'" + element + "' is not a link.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg3 = msg.webElement.Click();
                if (msg3.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Clicked the control.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = false, matched = true, message = "Located but could not click the control.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Sets a form field. SendKeys is tried first; only if it reports failure is SetValue
        /// tried. The success message says keys or value, so the log shows which path worked.
        /// </summary>
        public static GherkinStatementResult FillIn(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;
                String value = matches[0].Groups[2].Value;

                if (matches[0].Groups[0].Value.Contains("\" for \""))
                {
                    element = matches[0].Groups[2].Value;
                    value = matches[0].Groups[1].Value;
                }
                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };



                // A failed SendKeys is not reported on its own. The step fails only when SetValue
                // also fails, and the final message does not include either call's text.
                var msg3 = msg.webElement.SendKeys(value);
                if (msg3.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "set the control (keys).", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg2 = msg.webElement.SetValue(value);
                if (msg2.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "set the control (value).", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = false, matched = true, message = "Could not set the value of the control.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Empties a located field through WebElement.Clear. Its success and failure messages use
        /// the same wording as the set-value messages.
        /// </summary>
        public static GherkinStatementResult Clear(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg3 = msg.webElement.Clear();
                if (msg3.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "set the control.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = false, matched = true, message = "Could not set the value of the control.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Reads the element's value with GetValue&lt;string&gt; and passes when it contains the
        /// expected text, using String.Contains, which is ordinal and case-sensitive. Example: a
        /// value of Hello world passes for world but fails for World.
        /// </summary>
        public static GherkinStatementResult FieldContains(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;
                String value = matches[0].Groups[2].Value;

                if (matches[0].Groups[0].Value.Contains("element"))
                {
                    element = matches[0].Groups[2].Value;
                    value = matches[0].Groups[1].Value;

                }

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };


                var actual = msg.webElement.GetValue<string>();
                // The null test comes first, so a missing value fails without throwing.
                // Concatenating null shows an empty value between the brackets in the message.
                if (actual != null && actual.Contains(value))
                    return new GherkinStatementResult() { success = true, matched = true, message = "The field value contains the text. Found [" + actual + "]", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "The field value does not contains the text. Found [" + actual + "]", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Passes only when a non-null value lacks the text. A null value fails, just like a value
        /// that contains the text.
        /// </summary>
        public static GherkinStatementResult FieldNotContains(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;
                String value = matches[0].Groups[2].Value;

                if (matches[0].Groups[0].Value.Contains("element"))
                {
                    element = matches[0].Groups[2].Value;
                    value = matches[0].Groups[1].Value;

                }

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };


                var actual = msg.webElement.GetValue<string>();
                if (actual != null && !actual.Contains(value))
                    return new GherkinStatementResult() { success = true, matched = true, message = "The field value does not contain the text.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "The field value does contains the text", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Copies an element's current value into a test variable. The value is read before the
        /// onlyCreateIfNotExist test, so the element must still resolve even when the variable
        /// already exists and nothing is written.
        /// </summary>
        public static GherkinStatementResult CapturValue(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };

                // Group 1 is the element and group 2 the variable name from inside the braces.
                String element = matches[0].Groups[1].Value;
                String field = matches[0].Groups[2].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };


                var actual = msg.webElement.GetValue<string>();
                // When onlyCreateIfNotExist is set and the variable already exists, the step
                // reports success with ExecuteVia Calculated and leaves the stored value alone.
                // Otherwise update creates or overwrites it.
                if (onlyCreateIfNotExist && data.exists(field))
                    return new GherkinStatementResult() { success = true, matched = true, message = "{"+field +"} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };

                data.update(field, actual);
                return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Updated with '" + actual + "'.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Like CapturValue, but reads GetAttribute&lt;string&gt; with the captured attribute name.
        /// The same read-then-check order applies to onlyCreateIfNotExist.
        /// </summary>
        public static GherkinStatementResult CapturAttribute(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 4) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };

                String attrib = matches[0].Groups[1].Value;
                String element = matches[0].Groups[2].Value;
                String field = matches[0].Groups[3].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };


                // The attribute name goes to GetAttribute exactly as captured. Whatever comes
                // back, null included, is what update stores.
                var actual = msg.webElement.GetAttribute<string>(attrib);
                if (onlyCreateIfNotExist && data.exists(field))
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };

                data.update(field, actual);
                return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Updated with '" + actual + "'.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Stores the element's getInnerText().data in the variable. The call's success flag is not
        /// consulted, so whatever data holds is what is stored.
        /// </summary>
        public static GherkinStatementResult CaptureInnerText(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;
                String field = matches[0].Groups[2].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                // .data is read straight from the returned result, with no test of its success
                // field.
                var actual = msg.webElement.getInnerText().data;
                if (onlyCreateIfNotExist && data.exists(field))
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };

                data.update(field, actual);
                return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Updated with '" + actual + "'.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Same flow as CaptureInnerText, but reads getInnerHTML().data, so the markup inside the
        /// element is stored rather than its rendered text.
        /// </summary>
        public static GherkinStatementResult CaptureInnerHTML(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and value.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;
                String field = matches[0].Groups[2].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };


                var actual = msg.webElement.getInnerHTML().data;
                if (onlyCreateIfNotExist && data.exists(field))
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };

                data.update(field, actual);
                return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Updated with '" + actual + "'.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
       
        /// <summary>
        /// Chooses one option by its visible text. ListDeselectAll runs first and its result is
        /// ignored, so that on a multi-select list the named option replaces earlier choices rather
        /// than joining them.
        /// </summary>
        public static GherkinStatementResult SelectOption(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the option and name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the option and name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };

                String value = matches[0].Groups[1].Value;
                String element = matches[0].Groups[2].Value;
                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };

                msg.webElement.ListDeselectAll();
                var msg2 = msg.webElement.ListSelectByText(value);
                if (msg2.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "The option '" + value + "' was selected.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "The option '" + value + "' could not be selected.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Same as SelectOption but with no ListDeselectAll call, so options chosen by earlier
        /// steps stay selected.
        /// </summary>
        public static GherkinStatementResult AlsoSelectOption(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the option and name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the option and name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };

                String value = matches[0].Groups[1].Value;
                String element = matches[0].Groups[2].Value;
                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg2 = msg.webElement.ListSelectByText(value);
                if (msg2.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "The option '" + value + "' was selected.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "The option '" + value + "' could not be selected.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Calls Check on the element and, on failure, appends the WebElement's message so the
        /// reason reaches the log.
        /// </summary>
        public static GherkinStatementResult Check(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;
                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };

                // Whether an already-checked box counts as success is decided by WebElement.Check.
                var msg2 = msg.webElement.Check();
                if (msg2.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Checked the checkbox.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "The checkbox could not be checked. " + msg2.message, ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Calls Uncheck on the element. Here the WebElement's message is appended on success
        /// rather than on failure.
        /// </summary>
        public static GherkinStatementResult Uncheck(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg2 = msg.webElement.Uncheck();
                if (msg2.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Unchecked checkbox. "+ msg2.message, ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "The checkbox could not be unchecked.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        public static GherkinStatementResult SelectOptionIndex(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the option index and name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the option index and name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };

                // No one is subtracted here, unlike TabIndex, so the index base is whatever
                // ListSelectByIndex uses.
                int index = Convert.ToInt32(matches[0].Groups[1].Value);
                String element = matches[0].Groups[2].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };
                msg.webElement.ListDeselectAll();
                var msg2 = msg.webElement.ListSelectByIndex(index);
                if (msg2.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "The option '" + index.ToString() + "' was selected.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "The option '" + index.ToString() + "' could not be selected.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Index variant of AlsoSelectOption. It skips ListDeselectAll, so earlier selections stay.
        /// </summary>
        public static GherkinStatementResult AlsoSelectOptionIndex(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the option index and name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the option index and name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };

                int index = Convert.ToInt32(matches[0].Groups[1].Value);
                String element = matches[0].Groups[2].Value;
                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg2 = msg.webElement.ListSelectByIndex(index);
                if (msg2.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "The option '" + index.ToString() + "' was selected.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "The option '" + index.ToString() + "' could not be selected.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Puts a local file path into a file input after four checks, in order: the element
        /// resolves, it is an input tag, its type attribute is file, and the path exists on this
        /// machine. Only then is the path set, first with SetValue and, if that fails, with
        /// SendKeys.
        /// </summary>
        public static GherkinStatementResult AttachFile(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the fileanme and name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the fileanme and name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[2].Value;
                String filename = matches[0].Groups[1].Value;
                
                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (msg.webElement.IsTag("input").success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Element '" + element + "'  is not an input element.", ExecuteVia = ExecutionMethod.AutoWeb };
                // An input without a type attribute reads as null, and is no file field.
                if (msg.webElement.GetAttribute<string>("type")?.ToLower() != "file")
                    return new GherkinStatementResult() { success = false, matched = true, message = "Element '" + element + "'  is not an of type 'file'.", ExecuteVia = ExecutionMethod.AutoWeb };
                // File.Exists resolves a relative path against the process working directory and
                // returns false for an empty path. Either case stops the step here, before
                // anything is sent to the browser.
                if (System.IO.File.Exists(filename) == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "The file '" + filename + "'  does not exist.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg3 = msg.webElement.SetValue(filename);
                if (msg3.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Attached the file.", ExecuteVia = ExecutionMethod.AutoWeb };
                // msg3 is reused for the SendKeys result, so the failure message below carries
                // SendKeys' text, not SetValue's.
                msg3 = msg.webElement.SendKeys(filename);
                if (msg3.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Attached the file.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Could not attach the file. " + msg3.message, ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Searches the page source for the captured text through SourceContains. The false
        /// argument is passed through unchanged.
        /// </summary>
        public static GherkinStatementResult ContentContains(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected search text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected search text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String search = matches[0].Groups[1].Value;
                var msg = autom.SourceContains(search, false);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + search + "'  in source", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = true, matched = true, message = "Matched '" + search + "'  in source", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// The inverse of ContentContains: the step passes when SourceContains reports failure and
        /// fails when it finds the text.
        /// </summary>
        public static GherkinStatementResult ContentNotContains(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected search text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected search text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String search = matches[0].Groups[1].Value;

                var msg = autom.SourceContains(search, false);
                if (msg.success)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Matched '" + search + "'  in source", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = true, matched = true, message = "Could not match '" + search + "'  in source", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Passes when the located element's IsChecked reports success. On failure the WebElement's
        /// message is appended.
        /// </summary>
        public static GherkinStatementResult IsChecked(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg2 = msg.webElement.IsChecked();
                if (msg2.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Element is not checked. " + msg2.message, ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = true, matched = true, message = "element is checked. " , ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Relies on IsNotChecked rather than negating IsChecked, and appends its message on
        /// failure.
        /// </summary>
        public static GherkinStatementResult IsNotChecked(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg2 = msg.webElement.IsNotChecked();
                if (msg2.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Element is checked or failed. " + msg2.message, ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = true, matched = true, message = "element is not checked. ", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }

        }
        /// <summary>
        /// Passes when the lowered current URL contains the lowered fragment. Example: a current
        /// path of /Account/Login passes for the fragment login, because both sides are lowered
        /// before Contains.
        /// </summary>
        public static GherkinStatementResult URLContains(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected URL text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected URL text.", ExecuteVia = ExecutionMethod.AutoWeb };

                // The fragment is used as captured. An empty fragment cannot occur, because (.+)
                // needs at least one character.
                String url = matches[0].Groups[1].Value;
                var curURL = autom.URL;
                if (curURL.ToLower().Contains(url.ToLower())==false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + url + "'  in URL", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = true, matched = true, message = "Matched '" + url + "'  in URL", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// The inverse of URLContains: any case-insensitive occurrence of the fragment fails the
        /// step.
        /// </summary>
        public static GherkinStatementResult URLNotContains(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected URL text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected URL text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String url = matches[0].Groups[1].Value;
                var curURL = autom.URL;
                if (curURL.ToLower().Contains(url.ToLower()))
                    return new GherkinStatementResult() { success = false, matched = true, message = "Matched '" + url + "'  in URL", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = true, matched = true, message = "Could not match '" + url + "'  in URL", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        public static GherkinStatementResult IsValueByIndex(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the index and name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the index and name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };

                int index = Convert.ToInt32(matches[0].Groups[1].Value);
                String expected = matches[0].Groups[2].Value;

                // elementSearchTarget.xPath makes GetElement treat the built string as an XPath.
                // Index 0, or a number past the last child, finds nothing and takes the failure
                // branch.
                var msg = autom.GetElement("/html/body/*[" + index.ToString() + "]", elementSearchTarget.xPath);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could find the element with index '" + index.ToString() + "'", ExecuteVia = ExecutionMethod.AutoWeb };
                var actual = msg.webElement.GetValue<string>();
                if (actual == expected)
                    return new GherkinStatementResult() { success = true, matched = true, message = "The element contains the value.", ExecuteVia = ExecutionMethod.AutoWeb };

                // A null value is shown as #null in the message, so an absent value can be told
                // apart from an empty string.
                if (actual == null)
                    actual = "#null";

                return new GherkinStatementResult() { success = false, matched = true, message = "The element does not contain the value expected. Found '" + actual + "'", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Uses the same XPath lookup as IsValueByIndex. The step passes when the value differs in
        /// any way from the expected text, and a null value counts as different.
        /// </summary>
        public static GherkinStatementResult IsNotValueByIndex(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the index and name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the index and name/id/xpath/css selector.", ExecuteVia = ExecutionMethod.AutoWeb };

                int index = Convert.ToInt32(matches[0].Groups[1].Value);
                String expected = matches[0].Groups[2].Value;

                var msg = autom.GetElement("/html/body/*[" + index.ToString() + "]", elementSearchTarget.xPath);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could find the element with index '" + index.ToString() + "'", ExecuteVia = ExecutionMethod.AutoWeb };
                var actual = msg.webElement.GetValue<string>();
                if (actual != expected)
                    return new GherkinStatementResult() { success = true, matched = true, message = "The element does contains the value. Found '" + actual +"'", ExecuteVia = ExecutionMethod.AutoWeb };

                if (actual == null)
                    actual = "#null";

                return new GherkinStatementResult() { success = false, matched = true, message = "The element does contain the value.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Passes whenever GetElement resolves the text. Nothing about visibility or state is
        /// checked.
        /// </summary>
        public static GherkinStatementResult ElementExists(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = true, matched = true, message = "element exists. ", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Passes when GetElement fails for any reason. Its catch reports success false and matched
        /// true, so an exception fails the step instead of passing it.
        /// </summary>
        public static GherkinStatementResult ElementNotExists(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Element exists.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = true, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Pauses for the captured number of seconds through autom.Wait, then reports success. A
        /// value of 0 is passed through as 0.
        /// </summary>
        public static GherkinStatementResult WaitForTime(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the number of seconds.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the number of seconds.", ExecuteVia = ExecutionMethod.AutoWeb };

                // A digit string too large for an int throws OverflowException here. The catch
                // turns it into a failed, matched step.
                int seconds = Convert.ToInt32(matches[0].Groups[1].Value);
                autom.Wait(seconds);

                return new GherkinStatementResult() { success = true, matched = true, message = "Waited for " + seconds.ToString() + " seconds.", ExecuteVia = ExecutionMethod.AutoWeb };


            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Resolves the element, then asks IsVisible. The help text calls this being on the page,
        /// which need not mean inside the viewport; IsOnScreen covers that.
        /// </summary>
        public static GherkinStatementResult ElementVisible(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                var msg2 = msg.webElement.IsVisible();

                if (msg2.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Element is not visible." , ExecuteVia = ExecutionMethod.AutoWeb };

                
                return new GherkinStatementResult() { success = true, matched = true, message = "Element is visible.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// The element must be found. If GetElement fails, the step fails instead of counting a
        /// missing element as not visible.
        /// </summary>
        public static GherkinStatementResult ElementNotVisible(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                var msg2 = msg.webElement.IsVisible();

                if (msg2.success == true)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Element is visible.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = true, matched = true, message = "Element is not visible.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Resolves the element and requires IsOnScreen, the stricter on-screen sense rather than
        /// IsVisible.
        /// </summary>
        public static GherkinStatementResult ElementOnScreen(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                var msg2 = msg.webElement.IsOnScreen();

                if (msg2.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Element is not on screen.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = true, matched = true, message = "Element is on screen.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Like ElementNotVisible, this needs the element to exist. Only a found element that
        /// IsOnScreen rejects passes.
        /// </summary>
        public static GherkinStatementResult ElementNotOnScreen(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                var msg2 = msg.webElement.IsOnScreen();

                if (msg2.success)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Element is on screen.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = true, matched = true, message = "Element is not on screen.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// The element is located once, before waiting, so it must resolve when the step starts;
        /// only the on-screen condition is waited for. Example: within 10 seconds calls
        /// WaitUntilOnScreen(10).
        /// </summary>
        public static GherkinStatementResult WaitForElementOnScreen(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and the time (seconds) to wait.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and the time (seconds) to wait.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;
                // The second capture is the timeout in seconds, converted with Convert.ToInt32, so
                // an overflowing number ends in the catch.
                int seconds = Convert.ToInt32(matches[0].Groups[2].Value);

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                
                var msg2 = msg.webElement.WaitUntilOnScreen(seconds);
                if (msg2.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Element is on screen.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = false, matched = true, message = "Element is not on screen.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Same shape as WaitForElementOnScreen, but waits through WaitUntilOffScreen for the
        /// located element to leave the screen.
        /// </summary>
        public static GherkinStatementResult WaitForElementOffScreen(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and the time (seconds) to wait.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and the time (seconds) to wait.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;
                int seconds = Convert.ToInt32(matches[0].Groups[2].Value);

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg2 = msg.webElement.WaitUntilOffScreen(seconds);
                if (msg2.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Element is off screen.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = false, matched = true, message = "Element is on screen.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Waits through WaitUntilVisible for the located element to become visible on the page.
        /// The element itself must already resolve at the start.
        /// </summary>
        public static GherkinStatementResult WaitForElementVisible(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and the time (seconds) to wait.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and the time (seconds) to wait.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;
                int seconds = Convert.ToInt32(matches[0].Groups[2].Value);

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg2 = msg.webElement.WaitUntilVisible(seconds);
                if (msg2.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Element is visible on page.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = false, matched = true, message = "Element is not visible on page.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Waits through WaitUntilNotVisible. An element that cannot be found at the start fails
        /// the step rather than counting as gone.
        /// </summary>
        public static GherkinStatementResult WaitForElementNotVisible(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and the time (seconds) to wait.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and the time (seconds) to wait.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;
                int seconds = Convert.ToInt32(matches[0].Groups[2].Value);

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                var msg2 = msg.webElement.WaitUntilNotVisible(seconds);
                if (msg2.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Element is not visible on page.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = false, matched = true, message = "Element is visible on page.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Calls ScrolltoControl and ignores its result, then judges success by a fresh IsOnScreen
        /// check. The step passes only if the element is reported on screen afterwards.
        /// </summary>
        public static GherkinStatementResult ElementScrollToView(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;
                
                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                // Any result from the scroll call is dropped. The IsOnScreen call on the next line
                // is the only test.
                msg.webElement.ScrolltoControl();
                if (msg.webElement.IsOnScreen().success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Element did not scroll into view.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = true, matched = true, message = "Element scrolled into view.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Calls Submit on the located element and reports its success flag. The element may be the
        /// form itself or whatever Submit accepts.
        /// </summary>
        public static GherkinStatementResult ElementSubmit(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                if (msg.webElement.Submit().success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Element did not submit.", ExecuteVia = ExecutionMethod.AutoWeb };


                return new GherkinStatementResult() { success = true, matched = true, message = "Submitted form.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Fires a synthetic click through SyntheticEvents.Click and reports success whenever no
        /// exception is thrown. The call's own result is not read, hence the message says
        /// attempted.
        /// </summary>
        public static GherkinStatementResult ElementSynClick(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                msg.webElement.SyntheticEvents.Click();


                return new GherkinStatementResult() { success = true, matched = true, message = "Simulated click attempted using Syn." , ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Synthetic double click, with the same rule as ElementSynClick: success means only that
        /// no exception was thrown.
        /// </summary>
        public static GherkinStatementResult ElementSynDblClick(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                msg.webElement.SyntheticEvents.DblClick();


                return new GherkinStatementResult() { success = true, matched = true, message = "Simulated double click attempted using Syn.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Types the captured text into the element through SyntheticEvents.Type. Group 1 is the
        /// text and group 2 the element.
        /// </summary>
        public static GherkinStatementResult ElementSynType(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and the text to type.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the name/id/xpath/css selector/link text and the text to type.", ExecuteVia = ExecutionMethod.AutoWeb };

                String element = matches[0].Groups[2].Value;
                String text = matches[0].Groups[1].Value;

                var msg = autom.GetElement(element);
                if (msg.success == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Could not match '" + element + "'  to name/id/xpath/css selector/link text.", ExecuteVia = ExecutionMethod.AutoWeb };

                msg.webElement.SyntheticEvents.Type(text);


                return new GherkinStatementResult() { success = true, matched = true, message = "Simulated typing attempted using Syn.", ExecuteVia = ExecutionMethod.AutoWeb };
            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        
        /// <summary>
        /// Loads a JavaScript file from local disk and runs it in the page. $PickleTS is rebuilt
        /// first so the script can read current variables, then the script runs, and only then is
        /// its text passed to parseStatementsfromJSScript with scenario scope.
        /// </summary>
        public static GherkinStatementResult InsertScript(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the path to the script.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the path to the script.", ExecuteVia = ExecutionMethod.AutoWeb };

                String filename = matches[0].Groups[1].Value;
                // A missing file fails here, before $PickleTS is touched or anything reaches the
                // browser.
                if (System.IO.File.Exists(filename) == false)
                    return new GherkinStatementResult() { success = false, matched = true, message = "The script file '" + filename + "'  does not exist.", ExecuteVia = ExecutionMethod.AutoWeb };

                // ReadAllText reads the whole file as one string. A file that exists but cannot be
                // read throws, and the catch reports a failed step.
                var script = System.IO.File.ReadAllText(filename);
                UpdatedBrowserJSObj(data, statement, autom);
                autom.RunJavaScript(script);
                CustomGherkinStatements.parseStatementsfromJSScript(script, GherkinStatementScope.scenario);

                return new GherkinStatementResult() { success = true, matched = true, message = "Script Executed.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Runs the captured text as given, without a return prefix, so any result is discarded.
        /// Success only means nothing threw.
        /// </summary>
        public static GherkinStatementResult RunScript(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the JavaScript to execute.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the JavaScript to execute.", ExecuteVia = ExecutionMethod.AutoWeb };

                String script = matches[0].Groups[1].Value;

                UpdatedBrowserJSObj(data, statement, autom);
                autom.RunJavaScript(script);

                return new GherkinStatementResult() { success = true, matched = true, message = "Script Executed.", ExecuteVia = ExecutionMethod.AutoWeb };

            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Runs return &lt;text&gt; and reads the result as bool. Example: the JavaScript function
        /// "isReady()" returns true executes return isReady(). An exception from the call ends in
        /// the catch as a failed step.
        /// </summary>
        public static GherkinStatementResult RunScriptTrue(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the JavaScript to execute.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the JavaScript to execute.", ExecuteVia = ExecutionMethod.AutoWeb };

                String script = matches[0].Groups[1].Value;
                UpdatedBrowserJSObj(data, statement, autom);
                // The return prefix is needed to get a value back from the injected script.
                // Without it the script would not return the expression's value.
                bool result = autom.RunJavaScript<bool>("return "+script);

                if (result)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Script Executed and returned true.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Script Executed but returned false", ExecuteVia = ExecutionMethod.AutoWeb };


            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Mirror of RunScriptTrue: passes when the returned bool is false.
        /// </summary>
        public static GherkinStatementResult RunScriptFalse(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the JavaScript to execute.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 2) return new GherkinStatementResult() { success = false, matched = true, message = "expected the JavaScript to execute.", ExecuteVia = ExecutionMethod.AutoWeb };

                String script = matches[0].Groups[1].Value;

                UpdatedBrowserJSObj(data, statement, autom);
                bool result = autom.RunJavaScript<bool>("return " + script);

                if (result==false)
                    return new GherkinStatementResult() { success = true, matched = true, message = "Script Executed and returned false.", ExecuteVia = ExecutionMethod.AutoWeb };

                return new GherkinStatementResult() { success = false, matched = true, message = "Script Executed but returned true", ExecuteVia = ExecutionMethod.AutoWeb };


            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Evaluates return &lt;script&gt; as a string and stores it under the braced variable
        /// name. The script runs before the onlyCreateIfNotExist test, so its side effects happen
        /// even when the existing variable is kept.
        /// </summary>
        public static GherkinStatementResult RecordScript(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "expected the JavaScript to execute and field.", ExecuteVia = ExecutionMethod.AutoWeb };
                if (matches[0].Groups.Count != 3) return new GherkinStatementResult() { success = false, matched = true, message = "expected the JavaScript to execute and field.", ExecuteVia = ExecutionMethod.AutoWeb };

                String script = matches[0].Groups[1].Value;
                UpdatedBrowserJSObj(data, statement, autom);
                string result = autom.RunJavaScript<string>("return " + script);
                // Group 2 is the variable name from inside the braces. It is read after the script
                // has already run.
                String field = matches[0].Groups[2].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };

                data.update(field, result);

                return new GherkinStatementResult() { success = true, matched = true, message = "Script Executed and result stored. Updated {"+ field +"} = " + result, ExecuteVia = ExecutionMethod.AutoWeb };


            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
        /// <summary>
        /// Rebuilds the page global $PickleTS from scratch before each script step. Each script
        /// then sees the current test variables and the driver's last element, not values left over
        /// from an earlier step or page.
        /// </summary>
        private static void UpdatedBrowserJSObj(DynamicTestData data, string statement, WebDriver autom)
        {
            // Obj used for:
            // $PickleTS.vars[varname] = values;
            // $PickleTS.lastElement = WebElement.
            string cmd = "$PickleTS = new Object();";
            // vars starts as an empty array but is filled with string keys, so scripts use it as a
            // name-to-value map, for example $PickleTS.vars["user"].
            cmd += "$PickleTS.vars = [];";
            cmd += "$PickleTS.lastElement = null;";

            // With no variables the loop is skipped, and the command only creates the object with
            // empty vars and a null lastElement.
            if (data.varCount > 0)
            {
                foreach (DynamicTestDataItem item in data.vars)
                {
                    // Both key and value go through JsonConvert.SerializeObject, which produces
                    // escaped JavaScript literals, so quotes in the data cannot break the command.
                    // Example: a variable user holding bob adds $PickleTS.vars["user"]="bob";.
                    cmd += "$PickleTS.vars[" + JsonConvert.SerializeObject(item.var) + "]=" + JsonConvert.SerializeObject(item.value) + ";";
                }
            }
            // When the driver holds a last element, its raw Selenium element is passed as
            // arguments[0], so the page gets a live reference in $PickleTS.lastElement.
            if (autom.LastElement != null)
            {
                cmd += "$PickleTS.lastElement=arguments[0];";
                // The returned bool is not read. The early return keeps the command from being
                // sent a second time by the plain call below.
                autom.RunJavaScript<bool>(cmd, autom.LastElement.rawSeleniumElement);
                return;
            }
            autom.RunJavaScript(cmd);
            return;
        }
        /// <summary>
        /// Runs the page function named by jsTarget as a sentence handler. It passes every capture
        /// and, optionally, one resolved element, then reads back a JSON reply whose success and
        /// message decide the result.
        /// </summary>
        public static GherkinStatementResult processCustomJSStatement(DynamicTestData data, string statement, MatchCollection matches, Form parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom, string jsTarget, int eleTraget)
        {
            GherkinStatementResult chck = BasicChecks(method, autom);
            if (chck != null)
                return chck;

            try
            {
                // A sentence that matched more than once is refused, because only one capture set
                // can be passed to the function.
                if (matches.Count != 1) return new GherkinStatementResult() { success = false, matched = true, message = "CustomJS [" + jsTarget + "] more than one statement found.", ExecuteVia = ExecutionMethod.AutoWeb };
                // eleTraget counts captures from 0, while Groups starts with the whole match, so
                // the highest valid value is Groups.Count - 2. Example: two captures give
                // Groups.Count 3, which allows 0 or 1 and rejects 2. A value of -1 skips the test.
                if (eleTraget > -1 && eleTraget > matches[0].Groups.Count - 2) return new GherkinStatementResult() { success = false, matched = true, message = "CustomJS [" + jsTarget + "] element parameter not captured.", ExecuteVia = ExecutionMethod.AutoWeb };

                // parameters mirrors Groups exactly: parameters[0] is the whole matched sentence
                // and parameters[k] is capture k.
                string[] parameters = new string[matches[0].Groups.Count];
                for (int i = 0; i < matches[0].Groups.Count; i++)
                    parameters[i] = matches[0].Groups[i].Value;

                string element = null;
                // The +1 turns the capture number into a parameters index: eleTraget 0 selects
                // parameters[1], the first capture.
                if(eleTraget>-1)
                    element = parameters[eleTraget+1];

                WebElement target = null;
                if (element != null)
                {
                    // The captured text is resolved like every other element argument here. A
                    // failure stops the step before any JavaScript runs.
                    var msg = autom.GetElement(element);
                    if (msg.success == false)
                        return new GherkinStatementResult() { success = false, matched = true, message = "CustomJS [" + jsTarget + "]. Could not match '" + element + "'  to name/id/xpath/css selector/link text." , ExecuteVia = ExecutionMethod.AutoWeb };
                    target = msg.webElement;
                }

                // $PickleTS is refreshed after the element lookup and just before the call, so the
                // function sees the current variables.
                UpdatedBrowserJSObj(data, statement, autom);
                // Sends return <jsTarget>(arguments[0],arguments[1]); with arguments[0] set to the
                // raw element or null and arguments[1] to the parameters array. Example: a
                // jsTarget of checkTitle and one capture Home pass null and [whole sentence,
                // Home].
                string result = autom.RunJavaScript<string>("return "+ jsTarget+"(arguments[0],arguments[1]);",target!=null?target.rawSeleniumElement:null,parameters);


                CutomJSStatementResponse resp = null;
                try
                {
                    // A malformed reply throws inside JsonConvert and is caught just below, which
                    // returns the raw reply in the message. A reply of JSON null deserializes to
                    // null, and reading resp.success then throws into the outer catch.
                    resp= JsonConvert.DeserializeObject<CutomJSStatementResponse>(result);
                }
                catch (Exception c)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "CustomJS[" + jsTarget + "]. Javascript Response not understood [" + result + ".  Cal to funciton may have failed or invalid response sent.", ExecuteVia = ExecutionMethod.AutoWeb };
                }
                if (resp.success)
                    return new GherkinStatementResult() { success = true, matched = true, message = "CustomJS [" + jsTarget + "] succeeded. = "+resp.message, ExecuteVia = ExecutionMethod.AutoWeb };

                // On failure the raw JSON text, not resp.message, goes into the message, so every
                // field the function sent is visible in the log.
                return new GherkinStatementResult() { success = false, matched = true, message = "CustomJS [" + jsTarget + "] failed. = " + result, ExecuteVia = ExecutionMethod.AutoWeb };


            }
            catch (Exception e) { return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + e.ToString(), ExecuteVia = ExecutionMethod.AutoWeb }; }
        }
    }
}
