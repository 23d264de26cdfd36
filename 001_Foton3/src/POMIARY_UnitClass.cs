/// <summary>
/// Enums for measurement unit symbols and decimal prefixes.
/// </summary>
public enum EnumUnit
{
    A,
    V,
    m,
    s,
    Ω,
    W,
    VA,
    Hz,
    var,
    lx,
    Lx,
    Ом,
    Ωm,
    c,
    cd_m2,
    W_m2,
    C,
    H,
    S,
    F,
    percent,
    degre,
    NaN
}

public enum EnumPrefix
{
    /// <summary>
    /// Prefix values are exponents of ten, e.g. k = 3 means ×10^3.
    /// </summary>
    T = 12,
    G = 9,
    M = 6,
    k = 3,
    d = 2,
    NaN = 0,
    m = -3,
    n = -9,
    μ = -6,
    p = -12
}
