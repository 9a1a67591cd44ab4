namespace TkfP6cTnt3h3o9bZXa
	{
		internal static class UrGR2rkChB76eQH84G
		{
			private static readonly object gate = new object();

			private static uint last;

			internal static uint cg()
			{
				lock (gate)
				{
					last = last >= 0x7FFFFFFF ? 1 : last + 1;
					return last;
				}
			}
		}
	}
