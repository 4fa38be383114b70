/*
 * Contract for opening an HTTP connection to a URI with credentials.
 */
using System;

namespace WelraTia.Ett.Net
{
	internal interface IHttpConnection
	{
		Boolean connect(Uri uri, string user, string password);
	}
}
