/*
 * A DBSettings subtype that adds no members; its constructor only calls the base constructor.
 */
using SERP.Framework.Common.Configs;

namespace SERP.SLibrary.DB;

public class SLibraryDBSettings : DBSettings
{    
    public SLibraryDBSettings() : base()
    {
    }
}
