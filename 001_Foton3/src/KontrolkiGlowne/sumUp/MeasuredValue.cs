/*
 * Three-state result enum; Spelnia is 0, the default value.
 */
using System.Windows.Forms;
using Foton3.DastawcyDanych.Protocol;

namespace Foton3.KontrolkiGlowne.sumUp
{
    public enum MeasuredValue
    {
        Spelnia,
        NieSpelnia,
        NieSprawdzono
    }
}
