using UnityEngine;

/// <summary>
/// Four social providers numbered 1 to 4, leaving zero without a name.
/// </summary>
public enum AN_SoomlaSocialProvider  {
	
		FACEBOOK 	= 1,
		TWITTER 	= 2,
		GOOGLE 		= 3,
		INSTAGRAM 	= 4
}
