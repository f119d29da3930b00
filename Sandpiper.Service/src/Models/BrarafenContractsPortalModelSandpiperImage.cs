using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Sandpiper.Service.Models
{
	/// <summary>
	/// Image attached to a claim. Its JSON names are PascalCase, unlike the camelCase
	/// claim-automation models.
	/// </summary>
	public class BrarafenContractsPortalModelSandpiperImage
	{
		/// <summary>
		/// Takes fileName before filePath, while the longer constructor takes filename before
		/// imagePath. Positional calls must match the overload they target. This overload leaves
		/// Corners, CroppingEnabled and Type null.
		/// </summary>
		public BrarafenContractsPortalModelSandpiperImage(byte[] imageData, string fileName, string filePath)
		{
			ImageData = imageData;
			ImagePath = filePath;
			Filename = fileName;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BrarafenContractsPortalModelSandpiperImage" /> class.
		/// </summary>
		public BrarafenContractsPortalModelSandpiperImage()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BrarafenContractsPortalModelSandpiperImage" /> class.
		/// BrarafenContractsPortalModelSandpiperImage
		/// </summary>
		/// <param name="corners">corners.</param>
		/// <param name="croppingEnabled">croppingEnabled.</param>
		/// <param name="imageData">imageData.</param>
		/// <param name="filename">filename.</param>
		/// <param name="imagePath">imagePath.</param>
		/// <param name="type">type.</param>
		public BrarafenContractsPortalModelSandpiperImage(IList<BrarafenContractsPortalModelCorner> corners = default(IList<BrarafenContractsPortalModelCorner>), bool? croppingEnabled = default(bool?), byte[] imageData = default(byte[]), string filename = default(string), string imagePath = default(string), string type = default(string))
		{
			// With every argument defaulted, this overload is ambiguous with the parameterless
			// one. The parameterless constructor wins for new() because it needs no default
			// arguments.
			Corners = corners;
			CroppingEnabled = croppingEnabled;
			ImageData = imageData;
			Filename = filename;
			ImagePath = imagePath;
			Type = type;
		}

		/// <summary>
		/// Gets or Sets Corners
		/// </summary>
		[JsonProperty(PropertyName = "Corners")]
		public IList<BrarafenContractsPortalModelCorner> Corners { get; set; }

		/// <summary>
		/// Gets or Sets CroppingEnabled
		/// </summary>
		[JsonProperty(PropertyName = "CroppingEnabled")]
		public bool? CroppingEnabled { get; set; }

		/// <summary>
		/// Gets or Sets ImageData
		/// </summary>
		[JsonProperty(PropertyName = "ImageData")]
		public byte[] ImageData { get; set; }

		/// <summary>
		/// Gets or Sets Filename
		/// </summary>
		[JsonProperty(PropertyName = "Filename")]
		public string Filename { get; set; }

		/// <summary>
		/// Gets or Sets ImagePath
		/// </summary>
		[JsonProperty(PropertyName = "ImagePath")]
		public string ImagePath { get; set; }

		/// <summary>
		/// Gets or Sets Type
		/// </summary>
		[JsonProperty(PropertyName = "Type")]
		public string Type { get; set; }

    }
}
