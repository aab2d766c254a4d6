using System;

namespace SuperMetroid.Diagnostics.Configuration;

// Identifies the game resource file replaced by a typed string option.
[AttributeUsage( AttributeTargets.Property, AllowMultiple = false, Inherited = false )]
internal sealed class GeneratedTextAttribute : Attribute
{
    /// <summary>
    /// One per property. It is not inherited, so an override must carry its own.
    /// </summary>
    public GeneratedTextAttribute( string fileName )
    {
        FileName = fileName;
    }

    public string FileName { get; }
}
