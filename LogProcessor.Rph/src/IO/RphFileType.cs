/*
 * Names three file kinds as enum values: Rph, Rpd and Rpm.
 */
namespace LogProcessor.Rph.IO
{
    public enum RphFileType
    {
        Rph,
        Rpd,
        Rpm
    }
}
