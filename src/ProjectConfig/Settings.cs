/*
 * Static, globally shared configuration: supported languages and resolutions, banner method and
 * position, screen orientation, a loaded flag and quality presets.
 */
using UnityEngine;





namespace ProjectConfig {
	public enum TypeJson {
		ProjectInfo,
		BuildParams,
	}

	static internal class Settings {
		public static string[] availableLanguages;
		public static string[] resolutions;

		public static string bannerMethod;
		public static banPos bannerPosition;
		public struct banPos {
			public string x;
			public string y;
		}

		public static string orientation;

		public static bool _loaded = false;


		/// <summary>
		/// Each preset pairs a RAM value with a quality level and a master texture limit.
		/// </summary>
		public struct CustomQualitySetting {
			public int ram;
			public int qualityLevel;
			public int masterTextureLimit;
		}
		public static CustomQualitySetting[] customQualitySettings;
	}
}
