using System.IO;
using System.Resources;
using System.Net.Sockets;
using FENDANIX.SMS;
using System.Resources;

namespace a
	{
		internal class rggOvyIkrNymCMJ942
		{
			public Socket iFxhiJ03x;
			public const int u = 1024;
			public byte[] aYuLMtwGh = new byte[u];
			public MemoryStream uGNpA62CT = new MemoryStream();
		}
	}
