using System;
using System.Collections.Generic;
using pickle.automation;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace pickle.core
{
    [Serializable()]
    public class ScriptConfig
    {
        //which selenium driver to use
        //given that SeleniumTarget is not serialised for project file compatability we need to make a string 
        //representation of the target for easier serialization to JSON
        [JsonIgnore]
        public SeleniumTarget SeleniumTarget;
        public string SeleniumDriverName
        {
            get
            {
                // SeleniumTarget is JsonIgnore'd, so this string property is what gets persisted
                // for the target.
                return SeleniumTarget.ToString();
            }
            set
            {
                // An unrecognised or null name resets to the enum default instead of throwing, so
                // old project files still load.
                SeleniumTarget = default(SeleniumTarget);
                foreach (var target in (SeleniumTarget[])Enum.GetValues(typeof(SeleniumTarget)))
                {
                    // Matching ignores case, so "chrome" and "Chrome" load the same target.
                    if (string.Equals(target.ToString(), value, StringComparison.OrdinalIgnoreCase))
                    {
                        SeleniumTarget = target;
                        return;
                    }
                }
            }
        }

        //if trying to navigate to an iframe and access of the window is denied, force a name change on the iframe as a workaround
        public bool BypassIFrameSecurity;

        public bool forceScriptLoad;
        public bool debug;
        public bool maximiseBrowser;
        public int SeleniumWaitTimoutSeconds = 20;
        //if SeleniumDriverName == custom, this is the name to use
        public string SeleniumCustomDriverName = "";

        //if true allow the step of failing of an element to be ignored and testing to continue
        public bool FailQuietly = true;

        public bool StopOnFail = true;

        //include in the project file if the configuration of this test script is allowed to be changed via the UI
        public bool AllowEditConfigInUI = true;

        public string asJSON()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    //resolver to ignore json decoration and serialize all properties
    class IgnoreJsonAttributesResolver : DefaultContractResolver
    {
        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            var props = base.CreateProperties(type, memberSerialization);
            foreach (var prop in props)
            {
                // Every property is serialized under its member name, and [JsonIgnore] and
                // converters are dropped. Plan files written with this resolver include fields
                // marked JsonIgnore.
                prop.Ignored = false;
                prop.Converter = null;
                prop.PropertyName = prop.UnderlyingName;
            }
            return props;
        }
    }
}
