namespace Velraren.OnsiteClient.Launcher.Win32 {
	// Describes an alpha blending function (Win32 BLENDFUNCTION).
	public struct BLENDFUNCTION {
		public byte BlendOp;
		public byte BlendFlags;
		public byte SourceConstantAlpha;
		public byte AlphaFormat;
	}
}
