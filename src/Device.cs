using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// This class wraps all the settings together and is the main object for managing them.
/// </summary>
public sealed class Device : AppContext2
{
   public SelectionManager mixer;
   public Clipboard profiles;
   public CounterState counter;
   public ParameterBuilder parameters;
   public ConfigXmlWriter evaluator;
   public ActionHandler actions;
   public ParameterBuilder Compiler { get { return parameters; } }
   public PlaybackController playback;
   public ResourceLoader resources;
   private StateChangedHandler settingChanged;
   private string name = "DesktopApps";

   public
   Device()
   {
      mixer = new SelectionManager();
      profiles = new Clipboard();
      counter = new CounterState();
      parameters = new ParameterBuilder();
      evaluator = new ConfigXmlWriter();
      actions = new ActionHandler(this);
      resources = new ResourceLoader();
      playback = new PlaybackController(this);
   }

   public void
   AddSettingChanged(StateChangedHandler handler)
   {
      settingChanged += handler;
   }

   public void
   RemoveSettingChanged(StateChangedHandler handler)
   {
      settingChanged -= handler;
   }

   public string
   GetName()
   {
      return name;
   }

   public Icon
   GetIcon()
   {
      return AppResources.GetIcon04();
   }

   public bool
   IsPlaying()
   {
      return playback.IsStarted();
   }

   public void
   SetPlaying(bool show)
   {
      playback.SetPlaying(show);
   }

   public void
   Play()
   {
      playback.Start();
   }

   public void
   Stop()
   {
      playback.Stop();
   }

   public void
   Pause()
   {
      playback.Pause();
   }

   public void
   RaiseSettingChanged(string settingName, object value)
   {
      if(settingChanged != null) {
         settingChanged(this, settingName, value);
      }
   }

   public void
   ApplySetting(string settingName, object value)
   {
      if(string.Compare(settingName, "MasterVolume", true) == 0) {
         counter.volume = (int)value;
         return;
      }
      if(string.Compare(settingName, "SelectedAppTab", true) == 0) {
         mixer.SelectByName((string)value, false);
         playback.UpdateLanguage();
      }
   }

   public ControlPanel
   GetControlPanel()
   {
      return playback.controlPanel;
   }

   public bool
   Load(List<string> args)
   {
      try {
         parameters.Load(args, evaluator);
         resources.Load(this);
         mixer.GetSections().Assign(parameters.GetLanguages());
         playback.SetLanguage(mixer, "PlaylistChange");
         return true;
      } catch {
      }
      return false;
   }

   public void
   Save()
   {
      playback.ReloadOptionsPanel();
   }

   public bool
   Evaluate(bool checkOnly)
   {
      playback.StoreBubblePositions();
      if(checkOnly) {
         return FileHelper.CanOpenForWrite(parameters.GetFileName());
      }
      return evaluator.SaveToFile(parameters.GetFileName());
   }

   public void
   Reset()
   {
      playback.RefreshBubbles();
   }
}
