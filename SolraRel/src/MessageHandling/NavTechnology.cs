/*
 * Three technologies; Normal is 0, the default for an unset value.
 */
namespace SolraRel.MessageHandling
{
    public enum NavTechnology
    {
        Normal    = 0,
        MivoMexCity  = 1,
        Unknown   = 2
    }
}
