using System;
using System.IO;
using Borland.Vcl;
using GeocodingMappings;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class GeocodingTests
	{
		[Fact]
		public void FormulasAreLoadedFromTheGivenFile()
		{
			// the shared folder comes from the registry, which has no such key here; the file
			// given by its path is used
			string path = Path.Combine(Path.GetTempPath(), "geocoding-" + Guid.NewGuid().ToString("N") + ".ini");
			try
			{
				File.WriteAllText(path, "[Streets]\nRoad=Rd\n");
				DRAROVEL_Geocoding geocoding = new DRAROVEL_Geocoding(new DRAROVEL_LayerVector());
				geocoding.LoadFormulas(path, "");
				Assert.Contains("Road=Rd", geocoding.FormulasString);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void AComponentWithoutAMappingIsNotQueriedAsTheLastMapping()
		{
			// Zip has no mapping; the only mapping is the street, which this address lacks
			DRAROVEL_Geocoding geocoding = new DRAROVEL_Geocoding(new DRAROVEL_LayerVector());
			StringRecord street = new StringRecord();
			street.FirstText = geocoding.StreetNameText;
			street.SecondText = "NAME";
			geocoding.FieldMappings.Add(street);
			TStrings first = new TStringList(), second = new TStringList();
			first.Add("Zip=12345");
			second.Add("Zip=54321");
			TObjectList firstList = new TObjectList(), secondList = new TObjectList();
			firstList.Add(first);
			secondList.Add(second);

			Assert.Equal(0, geocoding.ParseEx(firstList, secondList));
		}

		[Fact]
		public void AMappingLineMapsItsNameToItsField()
		{
			DRAROVEL_Geocoding geocoding = new DRAROVEL_Geocoding(new DRAROVEL_LayerVector());
			TStrings mappings = new TStringList();
			mappings.Add("Street=NAME");
			geocoding.ParseFieldMappings(mappings);

			StringRecord street = (StringRecord)geocoding.FieldMappings[0];
			Assert.Equal("Street", street.FirstText);
			Assert.Equal("NAME", street.SecondText);
		}
	}
}
