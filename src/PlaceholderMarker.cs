/*
 * An empty sealed class with no fields or methods.
 */
using System.Security.Permissions;

public sealed class PlaceholderMarker
{
}
