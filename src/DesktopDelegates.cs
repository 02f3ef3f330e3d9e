// The desktop hosts' picture loader is the timer session's: Clipboard.LoadImage ≡ ClientSession.Assets.LoadImage.
global using Clipboard = ClientSession.ImageAssets;

// A host's setting change: the sender, the setting's name and its value.
public delegate void StateChangedHandler(object sender, string name, object data);
