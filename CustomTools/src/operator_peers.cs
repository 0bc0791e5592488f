using System;

/// <summary>
/// Another operator of the site, as getoperators lists it. status: "0" online, "1" back in 15,
/// "2" away, anything else offline.
/// </summary>
public class operator_peers
{
	public string opname;
	public string fullid;
	public string status;
}
