// Stand-in for the protocol namespaces the game files import but take nothing from (Renvoro.Common comes with
// Renvoro.Common.Protocol, declared in GameConfig; URunWebAPI.Core is declared with the models).
namespace URProtoData
{
    /// <summary>Marks the URProtoData namespace.</summary>
    public static class URProtoDataNamespace { }
}

namespace URProtoDataSpark
{
    /// <summary>Marks the URProtoDataSpark namespace.</summary>
    public static class URProtoDataSparkNamespace { }
}

namespace com.game.vo
{
    /// <summary>Marks the com.game.vo namespace.</summary>
    public static class VoNamespace { }
}
