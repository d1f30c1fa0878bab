/*
 * Holds the test tool's persisted configuration in settings.xml, located in the working directory
 * as it was at construction. The configuration has three parts: a base path forwarded to
 * BaseAtts.BaseDir, scenarios grouped by group name, and a map from extension names to DLL file
 * names. LoadSettings fills these from the file, and SaveSettings writes them back as hand-built
 * XML. The nested Scenario class maps its writable string properties to XML attributes of the same
 * names by reflection, in both directions, so loading and saving share one attribute set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

using com.mm.XChain.configuration;
using com.mm.XChain.transform;

namespace XChainTestTool
{
  public class Settings
  {
    /// <summary>
    /// Only SettingsExistButFailedToLoad comes with a message, passed out through LoadSettings'
    /// errorMessage.
    /// </summary>
    public enum SettingsLoadResult { DoesNotExist, SettingsExistButFailedToLoad, SettingsLoaded };

    private string _settingsFile;
    private string _currentDirectory;
    /// <summary>
    /// Maps a group name to the scenario names in it. Names are added but no shown code removes
    /// them, even when SaveScenario replaces a scenario.
    /// </summary>
    private Dictionary<string, ArrayList> _groups;
    /// <summary>
    /// Maps an extension name to its assembly file name without ".dll". FrmDocumentation treats the
    /// name "core" in any casing as the built-in extension.
    /// </summary>
    private Dictionary<string, string> _listOfExtensions;
    /// <summary>
    /// Keyed as group + "_" + name, so group "Orders" and name "Split" give "Orders_Split".
    /// </summary>
    private Dictionary<string, Scenario> _scenarios;

    public string CurrentDirectory
    {
      get { return _currentDirectory; }
    }

    /// <summary>
    /// Nothing is stored here: the property reads and writes the static BaseAtts.BaseDir, so
    /// setting it changes the value for every user of BaseAtts.
    /// </summary>
    public string BasePath
    {
      get
      {
        return BaseAtts.BaseDir;
      }
      set
      {
        BaseAtts.BaseDir = value;
      }
    }

    public Dictionary<string, ArrayList>.KeyCollection ListOfGroups
    {
      get
      {
        return _groups.Keys;
      }
    }

    public Dictionary<string, string> ListOfExtensions
    {
      get
      {
        return _listOfExtensions;
      }
    }

    /// <summary>
    /// Adds to the existing scenario and group collections without clearing them, but replaces the
    /// extension map. A duplicate scenario key, a duplicate extension name or a missing attribute
    /// throws, and the result is SettingsExistButFailedToLoad. Whatever was added before the
    /// failure is kept.
    /// </summary>
    public SettingsLoadResult LoadSettings(out string errorMessage)
    {
      errorMessage = string.Empty;
      SettingsLoadResult resultCode = SettingsLoadResult.DoesNotExist;

      if (File.Exists(_settingsFile))
      {
        XmlDocument doc = new XmlDocument();
        // A null resolver keeps loading from fetching external resources such as DTDs.
        doc.XmlResolver = null;

        if (doc != null)
        {
          try
          {
            doc.Load(_settingsFile);

            BasePath = CommonFunctions.GetParamValue(doc.DocumentElement, "basepath", true);

            // Takes the first scenarios element anywhere in the document, and each of its children
            // must carry every attribute the Scenario constructor reads.
            XmlNode scenariosNode = doc.SelectSingleNode("//scenarios");
            if ((scenariosNode != null) && (scenariosNode != null) && (scenariosNode.ChildNodes.Count > 0))
            {
              foreach (XmlNode scenario in scenariosNode)
              {
                AddScenario(scenario);
              }
            }

            _listOfExtensions = new Dictionary<string, string>();
            XmlNode extensionsNode = doc.SelectSingleNode("//extensions");

            if (extensionsNode != null)
            {
              foreach (XmlNode extension in extensionsNode.ChildNodes)
              {
                // Each extension child needs both a name and a filename attribute; a missing one
                // throws and fails the whole load.
                string extensionName = extension.Attributes["name"].Value.ToString();
                string extensionFileName = extension.Attributes["filename"].Value.ToString();

                _listOfExtensions.Add(extensionName, extensionFileName);
              }
            }

            resultCode = SettingsLoadResult.SettingsLoaded;
          }
          catch(Exception ex)
          {
            errorMessage = "Unable to load settings file, due to: " + ex.Message;
            resultCode = SettingsLoadResult.SettingsExistButFailedToLoad;
          }

          doc = null;
        }
      }
      else
      {
        resultCode = SettingsLoadResult.DoesNotExist;
      }

      return resultCode;
    }

    /// <summary>
    /// Makes a scenario from its XML and lists it under its group.
    /// </summary>
    private void AddScenario(XmlNode scenario)
    {
      Scenario newScenario = new Scenario(scenario);

      // Add throws when the key already exists, so a caller replacing a scenario must remove it
      // first, as SaveScenario does.
      _scenarios.Add((newScenario.Group + "_" + newScenario.Name), newScenario);
      if (!(_groups.ContainsKey(newScenario.Group)))
      {
        _groups.Add(newScenario.Group, new ArrayList());
      }
      if (!(_groups[newScenario.Group].Contains(newScenario.Name)))
      {
        _groups[newScenario.Group].Add(newScenario.Name);
      }
    }

    /// <summary>
    /// Stores a scenario made from these values, replacing one of the same group and name.
    /// </summary>
    public void SaveScenario(string group, string name, bool isFilter, string xchainTask, string inputFile, string scMessageTypeOVR, string scHandlerOVR, bool allowProcessSpecOVR)
    {
      // The element is built in a throwaway document only to feed the Scenario constructor, so its
      // attribute names must match Scenario's property names.
      XmlElement scenario = new XmlDocument().CreateElement("scenario");
      scenario.SetAttribute("Group", group);
      scenario.SetAttribute("Name", name);
      scenario.SetAttribute("IsFilter", isFilter.ToString());
      scenario.SetAttribute("XchainTask", xchainTask);
      scenario.SetAttribute("InputFile", inputFile);
      scenario.SetAttribute("SCMessageTypeOVR", scMessageTypeOVR);
      scenario.SetAttribute("SCHandlerOVR", scHandlerOVR);
      scenario.SetAttribute("AllowProcessSpecOVR", allowProcessSpecOVR.ToString());

      // Remove does nothing when the key is absent, so this call both creates and replaces.
      _scenarios.Remove(group + "_" + name);
      AddScenario(scenario);
    }

    /// <summary>
    /// Builds the whole file as one string and leaves out the scenarios and extensions sections
    /// when they are empty; the result is written through SaveMessageStringToFile.
    /// </summary>
    public void SaveSettings()
    {
      string configuration = "<settings>";

      configuration += CommonFunctions.GetNameValueAsXml("basepath", BasePath);

      if ((_scenarios != null) && (_scenarios.Count > 0))
      {
        configuration += "<scenarios>";
        foreach (Scenario scene in _scenarios.Values)
        {
          configuration += scene.XmlRepresentation;
        }
        configuration += "</scenarios>";
      }

      if(_listOfExtensions.Count > 0)
      {
        configuration += "<extensions>";
        foreach(string extensionName in _listOfExtensions.Keys)
        {
          configuration += "<extension";
          // These attribute names match the "name" and "filename" lookups in LoadSettings, so a
          // saved file loads back.
          configuration += CommonFunctions.GetNameValueAsXmlAttribute(" name", extensionName.ToString());
          configuration += CommonFunctions.GetNameValueAsXmlAttribute(" filename", _listOfExtensions[extensionName]);
          configuration += " />";
        }

        configuration += "</extensions>";
      }

      configuration += "</settings>";

      CommonFunctions.SaveMessageStringToFile(_settingsFile, configuration);
    }

    public Settings()
    {
      // Captured once, so the settings file path stays fixed even if the working directory changes
      // later.
      _currentDirectory = Directory.GetCurrentDirectory();
      _settingsFile = _currentDirectory + @"\settings.xml";
      _scenarios = new Dictionary<string, Scenario>();
      _groups = new Dictionary<string, ArrayList>();
      _listOfExtensions = new Dictionary<string, string>();
    }
    
    private class Scenario
    {
      private string _group;
      private string _name;
      private bool _isFilter;
      private string _xchainTask;
      private string _inputFile;
      private string _SCMessageTypeOVR;
      private string _SCHandlerOVR;
      private bool _allowProcessSpecOVR;

      private PropertyInfo[] _props;

      public string Group
      {
        get { return _group; }
        set { _group = value; }
      }

      public string Name
      {
        get { return _name; }
        set { _name = value; }
      }

      /// <summary>
      /// Exposed as a string so the attribute-driven constructor can assign it; IsStringTrueValue
      /// turns the text into the stored bool.
      /// </summary>
      public string IsFilter
      {
        get { return _isFilter.ToString(); }
        set { _isFilter = CommonFunctions.IsStringTrueValue(value); }
      }

      public string XchainTask
      {
        get { return _xchainTask; }
        set { _xchainTask = value; }
      }

      public string InputFile
      {
        get { return _inputFile; }
        set { _inputFile = value; }
      }

      public string SCMessageTypeOVR
      {
        get { return _SCMessageTypeOVR; }
        set { _SCMessageTypeOVR = value; }
      }

      public string SCHandlerOVR

      {
        get { return _SCHandlerOVR; }
        set { _SCHandlerOVR = value; }
      }

      public string AllowProcessSpecOVR
      {
        get { return _allowProcessSpecOVR.ToString(); }
        set { _allowProcessSpecOVR = CommonFunctions.IsStringTrueValue(value); }
      }

      /// <summary>
      /// Sets each public writable property from the attribute of the same name. XmlRepresentation
      /// is read-only and so excluded, leaving eight properties. A missing attribute makes the
      /// indexer return null, and reading its Value throws.
      /// </summary>
      public Scenario(XmlNode xmlConfig)
      {
        Type t = this.GetType();
        _props = Array.FindAll(t.GetProperties(BindingFlags.Public | BindingFlags.Instance), p => p.CanWrite);

        foreach (PropertyInfo prop in _props)
        {
          prop.SetValue(this, xmlConfig.Attributes[prop.Name].Value, null);
        }
      }

      public string XmlRepresentation
      {
        get
        {
          string buffer = "<scenario";

          foreach (PropertyInfo prop in _props)
          {
            // Reuses the same property list, so saved attributes keep the names load expects;
            // boolean fields come back as "True" or "False". The leading space separates each
            // attribute from the one before it.
            buffer += CommonFunctions.GetNameValueAsXmlAttribute(" " + prop.Name, prop.GetValue(this, null).ToString());
          }

          buffer += "/>";

          return buffer;
        }
      }
    }
  }
}
