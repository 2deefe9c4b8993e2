// Stand-in for AMO (Microsoft.AnalysisServices) and an Analysis Services server, neither of which
// can be had here. The server is a folder: each *.xml file in it is one database in ASSL, the XML
// that Analysis Services scripts a database in, read by the elements' local names. Only what
// MainForm reads is here.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.AnalysisServices
{
  public class Server
  {
    public string Name { get; private set; }

    public List<Database> Databases { get; } = new List<Database>();

    public void Connect(string connectionString)
    {
      DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
      this.Name = builder.ContainsKey("Data Source") ? (string) builder["Data Source"] : "";
      // A missing folder, or a missing Data Source, which leaves an empty name, throws
      // DirectoryNotFoundException here, where AMO throws its own ConnectionException when no
      // server answers.
      if (!Directory.Exists(this.Name))
        throw new DirectoryNotFoundException("A connection cannot be made to server '" + this.Name + "': no such server folder.");
      // Every database is read in full from its file at connect time and kept in a plain list,
      // unlike AMO, whose collections are filled from the server instance.
      foreach (string file in Directory.GetFiles(this.Name, "*.xml").OrderBy(file => file))
        this.Databases.Add(new Database(XDocument.Load(file).Root.DescendantsAndSelf().First(element => element.Name.LocalName == "Database")));
    }
  }

  public class Translation
  {
    public int Language { get; set; }

    public string Caption { get; set; }
  }

  public class TranslationCollection : List<Translation>
  {
  }

  /// <summary>An object read from its ASSL element: its ID, Name and Translations.</summary>
  public abstract class NamedComponent
  {
    protected NamedComponent(XElement element)
    {
      this.ID = Value(element, "ID");
      this.Name = Value(element, "Name");
      foreach (XElement translation in Items(element, "Translations"))
        this.Translations.Add(new Translation { Language = int.Parse(Value(translation, "Language")), Caption = Value(translation, "Caption") });
    }

    public string ID { get; }

    public string Name { get; }

    public TranslationCollection Translations { get; } = new TranslationCollection();

    internal static string Value(XElement element, string name)
    {
      return element.Elements().FirstOrDefault(child => child.Name.LocalName == name)?.Value;
    }

    // The items of a list element such as Cubes or Levels; none when it is missing.
    internal static IEnumerable<XElement> Items(XElement element, string listName)
    {
      return element.Elements().Where(child => child.Name.LocalName == listName).Elements();
    }
  }

  public class Database : NamedComponent
  {
    public Database(XElement element) : base(element)
    {
      this.Language = int.Parse(Value(element, "Language"));
      this.Dimensions = Items(element, "Dimensions").Select(item => new Dimension(item)).ToList();
      this.Cubes = Items(element, "Cubes").Select(item => new Cube(item, this)).ToList();
    }

    public int Language { get; }

    public List<Dimension> Dimensions { get; }

    public List<Cube> Cubes { get; }
  }

  public class Dimension : NamedComponent
  {
    public Dimension(XElement element) : base(element)
    {
      this.Language = int.Parse(Value(element, "Language"));
      this.Attributes = Items(element, "Attributes").Select(item => new DimensionAttribute(item)).ToList();
      this.Hierarchies = Items(element, "Hierarchies").Select(item => new Hierarchy(item)).ToList();
    }

    public int Language { get; }

    public List<DimensionAttribute> Attributes { get; }

    public List<Hierarchy> Hierarchies { get; }
  }

  public class DimensionAttribute : NamedComponent
  {
    public DimensionAttribute(XElement element) : base(element)
    {
    }
  }

  public class Hierarchy : NamedComponent
  {
    public Hierarchy(XElement element) : base(element)
    {
      this.Levels = Items(element, "Levels").Select(item => new Level(item)).ToList();
    }

    public List<Level> Levels { get; }
  }

  public class Level : NamedComponent
  {
    public Level(XElement element) : base(element)
    {
    }
  }

  public class Cube : NamedComponent
  {
    public Cube(XElement element, Database database) : base(element)
    {
      this.Language = int.Parse(Value(element, "Language"));
      this.Dimensions = Items(element, "Dimensions").Select(item => new CubeDimension(item, database)).ToList();
      this.MeasureGroups = Items(element, "MeasureGroups").Select(item => new MeasureGroup(item, this)).ToList();
    }

    public int Language { get; }

    public List<CubeDimension> Dimensions { get; }

    public List<MeasureGroup> MeasureGroups { get; }
  }

  /// <summary>A database dimension as a cube uses it, with the attributes and hierarchies it takes.</summary>
  public class CubeDimension : NamedComponent
  {
    public CubeDimension(XElement element, Database database) : base(element)
    {
      this.Dimension = database.Dimensions.First(dimension => dimension.ID == Value(element, "DimensionID"));
      this.Attributes = Items(element, "Attributes").Select(item => new CubeAttribute
      {
        Attribute = this.Dimension.Attributes.First(attribute => attribute.ID == Value(item, "AttributeID"))
      }).ToList();
      this.Hierarchies = Items(element, "Hierarchies").Select(item => new CubeHierarchy
      {
        Hierarchy = this.Dimension.Hierarchies.First(hierarchy => hierarchy.ID == Value(item, "HierarchyID"))
      }).ToList();
    }

    public Dimension Dimension { get; }

    public List<CubeAttribute> Attributes { get; }

    public List<CubeHierarchy> Hierarchies { get; }
  }

  public class CubeAttribute
  {
    public DimensionAttribute Attribute { get; set; }
  }

  public class CubeHierarchy
  {
    public Hierarchy Hierarchy { get; set; }
  }

  public class MeasureGroup : NamedComponent
  {
    public MeasureGroup(XElement element, Cube cube) : base(element)
    {
      this.Measures = Items(element, "Measures").Select(item => new Measure(item)).ToList();
      this.Dimensions = Items(element, "Dimensions").Select(item => new MeasureGroupDimension
      {
        CubeDimension = cube.Dimensions.First(dimension => dimension.ID == Value(item, "CubeDimensionID"))
      }).ToList();
    }

    public List<Measure> Measures { get; }

    public List<MeasureGroupDimension> Dimensions { get; }
  }

  public class Measure : NamedComponent
  {
    public Measure(XElement element) : base(element)
    {
    }
  }

  public class MeasureGroupDimension
  {
    public CubeDimension CubeDimension { get; set; }
  }
}
