// Stand-in for the framework's DBSettings, which is not to be had here: only what this library's callers use.
namespace SERP.Framework.Common.Configs;

public class DBSettings
{
    public string ConnectionString { get; set; }
}
