/*
 * Declares managed views of COM interfaces: two DAO interfaces imported by fixed GUID with dual
 * binding, and a set of FME interfaces for sessions, readers, writers, pipelines, features,
 * geometry helpers, logging and string arrays. Nothing here has a body, so every call goes through
 * the runtime's COM interop marshaling to the implementing object, and member order, parameter
 * direction and attributes are the whole contract. IFMEOSession is the hub: its create methods
 * return the reader, writer, pipeline, feature, vector, rectangle, dialog and spatial-index
 * interfaces, and most other methods take IFMEOStringArray or IFMEOFeature objects that the
 * session can create. C# allows each type only one indexer name, so further name-keyed COM
 * properties appear as SpecialName get_/set_ method pairs.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Borland;
using Borland.Vcl;
using Borland.Delphi;

#pragma warning disable 108        // new keyword hiding

namespace LorlaRel.Sys.Dao
{
    /// <summary>
    /// With ComImport the runtime never implements this interface; it only casts COM objects to it
    /// and dispatches through the vtable in declaration order. Inserting, removing or reordering
    /// any member below shifts every later slot, so calls would land on the wrong COM method.
    /// </summary>
    [Guid("00000049-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    public interface _TableDef
    {
    	/// <summary>
    	/// Browsable(false) only hides the member from design-time property grids; it has no effect
    	/// on the COM call itself.
    	/// </summary>
    	[Browsable(false)]
    	Properties Properties
        {
            get;
        }

    	/// <summary>
    	/// Attributes is passed as a raw int; no named values are defined here, so its meaning lies
    	/// between the caller and the COM object.
    	/// </summary>
    	[Browsable(false)]
    	int Attributes
        {
            get;
            set;
        }

    	[Browsable(false)]
    	string Connect
        {
            get;
            // The In attribute applies to the setter's implicit value parameter, so the string is
            // marshaled to the COM side only and nothing is copied back.
            [param: In]
    		set;
        }

    	/// <summary>
    	/// An object-typed COM member is marshaled as a VARIANT by default, so DateCreated arrives
    	/// boxed as whatever type the COM object stored; test its runtime type rather than casting
    	/// blindly.
    	/// </summary>
    	[Browsable(false)]
    	[Borland.Vcl.OleVariant()]
    	object DateCreated
        {
            [return: Borland.Vcl.OleVariant()]
            get;
        }

    	[Browsable(false)]
    	[Borland.Vcl.OleVariant()]
    	object LastUpdated
        {
            [return: Borland.Vcl.OleVariant()]
            get;
        }

    	[Browsable(false)]
    	string Name
        {
            get;
            [param: In]
    		set;
        }

    	[Browsable(false)]
    	string SourceTableName
        {
            get;
            [param: In]
    		set;
        }

    	[Browsable(false)]
    	WordBool Updatable
        {
            get;
        }

    	[Browsable(false)]
    	string ValidationText
        {
            get;
            [param: In]
    		set;
        }

    	[Browsable(false)]
    	string ValidationRule
        {
            get;
            [param: In]
    		set;
        }

    	/// <summary>
    	/// RecordCount has only a getter slot, so it is read-only through this interface.
    	/// </summary>
    	[Browsable(false)]
    	int RecordCount
        {
            get;
        }

    	[Browsable(false)]
    	Fields Fields
        {
            get;
        }

    	[Browsable(false)]
    	Indexes Indexes
        {
            get;
        }

    	/// <summary>
    	/// Both arguments are VARIANTs without an Optional attribute, so C# callers supply every
    	/// one; System.Reflection.Missing.Value is the usual way to let the COM side treat an
    	/// argument as omitted.
    	/// </summary>
    	Recordset OpenRecordset(
    		[Borland.Vcl.OleVariant()] object Type_,
    		[Borland.Vcl.OleVariant()] object Options);

    	void RefreshLink();

    	/// <summary>
    	/// Name, type and size all travel as VARIANTs, so the managed compiler checks none of them;
    	/// a wrong type surfaces only as a COM error at call time. The same Missing.Value rule
    	/// applies to arguments left out.
    	/// </summary>
    	_Field CreateField(
    		[Borland.Vcl.OleVariant()] object Name,
    		[Borland.Vcl.OleVariant()] object Type_,
    		[Borland.Vcl.OleVariant()] object Size);

    	_Index CreateIndex(
    		[Borland.Vcl.OleVariant()] object Name);

    	/// <summary>
    	/// DDL is a VARIANT like the other three, and all four are required at the C# level.
    	/// </summary>
    	Property_ CreateProperty(
    		[Borland.Vcl.OleVariant()] object Name,
    		[Borland.Vcl.OleVariant()] object Type_,
    		[Borland.Vcl.OleVariant()] object Value,
    		[Borland.Vcl.OleVariant()] object DDL);

    	[Browsable(false)]
    	string ConflictTable
        {
            get;
        }

        /// <summary>Returns or sets the replica filter expression for a Replica object</summary>
    	[Borland.Vcl.OleVariant()]
    	[Browsable(false)]
    	object ReplicaFilter
        {
            // The getter returns a boxed VARIANT, the same way DateCreated does.
            [return: Borland.Vcl.OleVariant()]
            get;

            // The setter also takes a VARIANT, so the value reaches the COM object boxed with
            // whatever runtime type the caller passed.
            [param: Borland.Vcl.OleVariant()]
            set;
        }
    }

    /// <summary>
    /// The same vtable-order rule as for _TableDef applies, so these members stay in this exact
    /// sequence.
    /// </summary>
    [Guid("00000069-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    public interface _User
    {
    	[Browsable(false)]
    	Properties Properties
        {
            get;
        }

    	[Browsable(false)]
    	string Name
        {
            get;
            [param: In]
    		set;
        }

    	/// <summary>
    	/// PID and Password expose setters only, so neither value can be read back through this
    	/// interface.
    	/// </summary>
    	[Browsable(false)]
    	string PID
        {
            [param: In]
    		set;
        }

    	[Browsable(false)]
    	string Password
        {
            [param: In]
    		set;
        }

    	[Browsable(false)]
    	Groups Groups
        {
            get;
        }

    	/// <summary>
    	/// Old and new passwords go in as separate In-only strings; nothing is returned, so a
    	/// rejection can only surface as a COM error.
    	/// </summary>
    	void NewPassword(
    		[In] string bstrOld,
    		[In] string bstrNew);

    	/// <summary>
    	/// CreateGroup takes its name and PID as VARIANTs, unlike the plain string setters above.
    	/// </summary>
    	_Group CreateGroup(
    		[Borland.Vcl.OleVariant()] object Name,
    		[Borland.Vcl.OleVariant()] object PID);
    }
}

namespace LorlaRel.Sys.FME
{
    /// <summary>
    /// Converts between coordinate-system names and two kinds of definition: a string-array
    /// parameter list and an OGC definition string. Datum, unit and ellipsoid definitions are each
    /// keyed by name.
    /// </summary>
    [Guid("05A48C32-7C33-11D3-95BF-00105A1286A0")]
    public interface IFMEOCoordSysManager
    {
        [Browsable(false)]
        string reprojectDirectory
        {
            get;
        }

        /// <summary>
        /// FMECoordSysName is ref, so the variable goes in and is overwritten with whatever the COM
        /// side writes back; read it after the call rather than assuming the input survived.
        /// </summary>
        void defineCoordSys([In] IFMEOStringArray coordSysParms, ref string FMECoordSysName);

        IFMEOStringArray getCoordSysParms([In] string FMECoordSysName);

        /// <summary>
        /// Same ref pattern as defineCoordSys, with the definition given as one OGC string instead
        /// of a parameter array.
        /// </summary>
        void defineCoordSysFromOGCDef([In] string OGCDef, ref string FMECoordSysName);

        string getCoordSysAsOGCDef([In] string FMECoordSysName);

        /// <summary>
        /// The unit lookup takes the single indexer, named unit_. Datum and ellipsoid, which are
        /// also keyed by name, therefore become SpecialName method pairs below.
        /// </summary>
        [IndexerName("unit_")]
        [Browsable(false)]
        IFMEOStringArray this[[In] string unitName]
        {
            get;
            [param: In]
            set;
        }

        /// <summary>
        /// SpecialName marks get_datum and set_datum as accessors in metadata; C# code still calls
        /// them as ordinary methods.
        /// </summary>
        [SpecialName]
        IFMEOStringArray get_datum([In] string datumName);

        [SpecialName]
        void set_datum([In] string datumName, [In] IFMEOStringArray pVal);

        [SpecialName]
        IFMEOStringArray get_ellipsoid([In] string ellipsoidName);

        [SpecialName]
        void set_ellipsoid([In] string ellipsoidName, [In] IFMEOStringArray pVal);

        /// <summary>
        /// Loads definitions from a file into the manager; any parse failure can only surface as a
        /// COM error, since the method returns nothing.
        /// </summary>
        void readDefsFromFile([In] string filename);
    }

    /// <summary>
    /// Most prompts return an int alongside out strings; the meaning of the int is not defined in
    /// this interface.
    /// </summary>
    [Guid("A9BA8BE1-5EF5-11D3-8486-00104B222BDB")]
    public interface IFMEODialog
    {
        void about([In] string applicationName);

        /// <summary>
        /// Both file names come back through out parameters, so they are assigned whenever the call
        /// returns without an exception.
        /// </summary>
        int generate(
            out string parameterFileName,
            out string workspaceFileName);

        string guessFormat([In] string filename);

        /// <summary>
        /// Defaults go in as In strings and the chosen format and dataset come back as out strings.
        /// The directive array is passed In, so anything the dialog gathers can reach the caller
        /// only by being added to that existing array object.
        /// </summary>
        int destPrompt(
            [In] string defaultDestFormat,
            [In] string defaultDestDataset,
            out string destFormat,
            out string destDataset,
            [In] IFMEOStringArray userDirectiveArray);

        int sourcePrompt(
            [In] string defaultSourceFormat,
            [In] string defaultSourceDataset,
            out string sourceFormat,
            out string sourceDataset,
            [In] IFMEOStringArray userDirectiveArray);

        /// <summary>
        /// xlatePrompt combines the source and destination prompts in one call, with a separate
        /// directive array for each side.
        /// </summary>
        int xlatePrompt(
            [In] string defaultSourceFormat,
            [In] string defaultSourceDataset,
            [In] string defaultDestFormat,
            [In] string defaultDestDataset,
            out string sourceFormat,
            out string sourceDataset,
            [In] IFMEOStringArray sourceUserDirectives,
            out string destFormat,
            out string destDataset,
            [In] IFMEOStringArray destUserDirectives
        );

        /// <summary>
        /// coordSysName is ref: the current name goes in, and the variable holds the dialog's
        /// result afterwards.
        /// </summary>
        int coordSysPrompt(ref string coordSysName);

        int parameterPrompt([In] string filename);

        /// <summary>
        /// The parent window handle is passed as a 32-bit int rather than an IntPtr.
        /// </summary>
        int setParentWindow(int parentHandle);

        /// <summary>
        /// Results are written into a caller-supplied string array, for example one from
        /// IFMEOSession.createStringArray; the getFormatInfo methods use the same fill-in pattern.
        /// </summary>
        int getAvailableFormats([In] IFMEOStringArray availableFormatsList);

        int getFormatInfo([In] string format, [In] IFMEOStringArray formatInfo);

        int getFormatInfoEx([In] string format, [In] IFMEOStringArray formatInfo);
    }

    /// <summary>
    /// A feature carries named attributes, a feature type, a geometry type, a dimension,
    /// coordinates and a coordinate system. Geometry operations such as rotate2D, scale and buffer
    /// return void and take no out parameters, so their effect is on this feature itself.
    /// </summary>
    [Guid("2C554B3E-2363-11D3-8474-00104B222BDB")]
    public interface IFMEOFeature
    {
        /// <summary>
        /// The string indexer is named attribute. Typed access to the same names for int16, int32,
        /// real32, real64 and boolean goes through the SpecialName pairs.
        /// </summary>
        [IndexerName("attribute")]
        [Browsable(false)]
        string this[[In] string attrName]
        {
            get;
            [param: In]
            set;
        }

        [SpecialName]
        int get_int32Attribute([In] string attrName);

        [SpecialName]
        void set_int32Attribute([In] string attrName, int pVal);

        [SpecialName]
        double get_real64Attribute([In] string attrName);

        [SpecialName]
        void set_real64Attribute([In] string attrName, double pVal);

        void reset();

        void removeAttribute([In] string attrName);

        void allAttributeNames([In] IFMEOStringArray pVal);

        /// <summary>
        /// set_sequencedAttribute has no matching getter; getSequencedAttributeList is the only
        /// read-side member for sequenced attributes here.
        /// </summary>
        [SpecialName]
        void set_sequencedAttribute([In] string attrName, [In] string Param2);

        [Browsable(false)]
        string featureType
        {
            get;
            [param: In]
            set;
        }

        [Browsable(false)]
        int geometryType
        {
            get;
            set;
        }

        [Browsable(false)]
        short dimension
        {
            get;
            set;
        }

        [Browsable(false)]
        int numCoords
        {
            get;
        }

        void resetCoords();

        /// <summary>
        /// Coordinates are read one axis per call, so a single 3D point takes three calls;
        /// getAllCoordinates reads every point in one call.
        /// </summary>
        [SpecialName]
        double get_xCoordinate(int index);

        [SpecialName]
        double get_yCoordinate(int index);

        [SpecialName]
        double get_zCoordinate(int index);

        /// <summary>
        /// addCoordinate always takes a z value, whatever the feature's dimension is set to.
        /// </summary>
        void addCoordinate(double xCoord, double yCoord, double zCoord);

        [Browsable(false)]
        string coordSys
        {
            get;
            [param: In]
            set;
        }

        /// <summary>
        /// The result comes back through an out string, so the variable is assigned after any call
        /// that returns without an exception.
        /// </summary>
        void performFunction([In] string function_, out string result);

        /// <summary>
        /// The result is an int, not a bool, so C# code compares it explicitly and cannot use it
        /// directly as a condition.
        /// </summary>
        int attributeExists([In] string attrName);

        void addReal32Coordinate(float xCoord, float yCoord, float zCoord);

        [SpecialName]
        float get_xCoordReal32(int index);

        [SpecialName]
        float get_yCoordReal32(int index);

        [SpecialName]
        float get_zCoordReal32(int index);

        /// <summary>
        /// The argument is the destination: clone, cloneAttributes and mergeAttributes take a
        /// feature that the caller creates first and that receives data from this one.
        /// </summary>
        void clone([In] IFMEOFeature targetFeature);

        void cloneAttributes([In] IFMEOFeature targetFeature);

        void mergeAttributes([In] IFMEOFeature targetFeature);

        void rotate2D(double originX, double originY, double degreeAngle);

        void scale(double scaleX, double scaleY, double scaleZ);

        void offset(double offsetX, double offsetY, double offsetZ);

        void convertArcToPoints(double centerX, double centerY, double semiPrimaryAxis, double semiSecondaryAxis, int origNumSamps, double startAngle, double endAngle, double rotation);

        void convertPointsToArc([In] string radiusAttrName, [In] string startAngleAttrName, [In] string sweepAngleAttrName);

        void interpolateSpline(int numPointsPerSegment, int calcPhantomPoints);

        /// <summary>
        /// Note the order of the out parameters: both X bounds come before both Y bounds, so it is
        /// minX, maxX, minY, maxY and not minX, minY, maxX, maxY. boundingCube appends minZ, maxZ
        /// in the same style.
        /// </summary>
        void boundingBox(out double minX, out double maxX, out double minY, out double maxY);

        void boundingCube(out double minX, out double maxX, out double minY, out double maxY, out double minZ, out double maxZ);

        /// <summary>
        /// The pretty flag is an int, and the interior point comes back through three out doubles.
        /// </summary>
        void generatePointInPolygon(int pretty, out double internalPointX, out double internalPointY, out double internalPointZ);

        int chopUp(int vertexThreshold);

        void getListAttribute([In] string attrName, [In] IFMEOStringArray attrValues);

        void setListAttribute([In] string attrName, [In] IFMEOStringArray attrValues);

        /// <summary>
        /// Aggregates are built from a vector and split into a caller-supplied vector;
        /// getDonutParts and makeDonuts follow the same vector-in, vector-out pattern.
        /// </summary>
        void buildAggregateFeature([In] IFMEOFeatureVector aggregateParts);

        void splitAggregate([In] IFMEOFeatureVector outputAggregateParts, int recurse);

        void getDonutParts([In] IFMEOFeatureVector outputDonutParts);

        void makeDonuts([In] IFMEOFeatureVector inputDonutParts, int keepHoles);

        void getSequencedAttributeList([In] IFMEOStringArray attrNames);

        int getOrientation();

        void setOrientation(int rightHandRule);

        [SpecialName]
        short get_int16Attribute([In] string attrName);

        [SpecialName]
        void set_int16Attribute([In] string attrName, short pVal);

        [SpecialName]
        float get_real32Attribute([In] string attrName);

        [SpecialName]
        void set_real32Attribute([In] string attrName, float pVal);

        void reproject([In] string coordSys);

        void buffer(double width, double sampleAngle);

        void outerShell();

        string exportGeometryToOGCWKT();

        void importGeometryFromOGCWKT([In] string OGCWKT);

        /// <summary>
        /// Boolean attributes are exchanged as ints, not as C# bool.
        /// </summary>
        [SpecialName]
        int get_booleanAttribute([In] string attrName);

        [SpecialName]
        void set_booleanAttribute([In] string attrName, int pVal);

        /// <summary>
        /// featArray is ref, so the COM side can hand back a different vector object; read the
        /// variable after the call instead of keeping the earlier reference.
        /// </summary>
        void processFeatures(
            ref IFMEOFeatureVector featArray,
            [In] IFMEOStringArray parms);

        [Browsable(false)]
        int numVertices
        {
            get;
        }

        /// <summary>
        /// numParts is a parameterized property keyed by the same flatten and splitDonuts flags
        /// that getPartIterator takes.
        /// </summary>
        [SpecialName]
        int get_numParts(int flatten, int splitDonuts);

        /// <summary>
        /// Returns an int and hands back the iterator through an out parameter.
        /// </summary>
        int getPartIterator(int flatten, int splitDonuts, out IFMEOPartIterator partIter);

        void matrixTransform(double m11, double m12, double m21, double m22);

        void matrixTransform3D(double m11, double m12, double m13, double m21, double m22, double m23, double m31, double m32, double m33);

        void removeListAttribute([In] string attrName);

        /// <summary>
        /// The three coordinate arrays travel as VARIANTs, so the element type and length they need
        /// are set by the COM side, not by this declaration.
        /// </summary>
        void addCoordinates([Borland.Vcl.OleVariant()] object xCoords,
            [Borland.Vcl.OleVariant()] object yCoords,
            [Borland.Vcl.OleVariant()] object zCoords);

        void addReal32Coordinates([Borland.Vcl.OleVariant()] object xCoordinates,
            [Borland.Vcl.OleVariant()] object yCoordinates,
            [Borland.Vcl.OleVariant()] object zCoordinates);

        /// <summary>
        /// Each argument is ref so the COM side can replace the variant; pass variables and read
        /// the arrays from them after the call.
        /// </summary>
        void getAllCoordinates([Borland.Vcl.OleVariant()] ref object xCoordinates,
            [Borland.Vcl.OleVariant()] ref object yCoordinates,
            [Borland.Vcl.OleVariant()] ref object zCoordinates);

        void getAllCoordinatesReal32([Borland.Vcl.OleVariant()] ref object xCoordinates,
            [Borland.Vcl.OleVariant()] ref object yCoordinates,
            [Borland.Vcl.OleVariant()] ref object zCoordinates);
    }

    /// <summary>
    /// Positions are ints, and contains returns an int rather than a bool.
    /// </summary>
    [Guid("BB8665A1-54CE-11D3-8482-00104B222BDB")]
    public interface IFMEOFeatureVector
    {
        [Browsable(false)]
        int entries
        {
            get;
        }

        void append([In] IFMEOFeature feature);

        void insertAt(int pos, [In] IFMEOFeature feature);

        IFMEOFeature element(int pos);

        IFMEOFeature removeLast();

        void clear();

        int contains([In] IFMEOFeature feature);

        void clearAndDestroy();
    }

    /// <summary>
    /// Exposes only append, element, entries and clear; there is no insertAt or removeLast here.
    /// IFMEOSession.createFeatureVectorOnDisk creates it with a maxEntriesInMem count.
    /// </summary>
    [Guid("014AE541-CFF4-4763-8DCC-4DDF52CB62C9")]
    public interface IFMEOFeatureVectorOnDisk
    {
        void append([In] IFMEOFeature feature);

        IFMEOFeature element(int pos);

        [Browsable(false)]
        int entries
        {
            get;
        }

        void clear();
    }

    [Guid("2C554B3F-2363-11D3-8474-00104B222BDB")]
    public interface IFMEOLogFile
    {
        /// <summary>
        /// Message levels and severities are plain ints, and no named values are defined here.
        /// </summary>
        void logMessageString(int messageLevel, [In] string message);

        void logFeature([In] IFMEOFeature feature, int messageLevel, int maxCoords);

        /// <summary>
        /// append is an int flag.
        /// </summary>
        void setFileName([In] string logFileName, int append);

        /// <summary>
        /// hold is an int flag; getHeldMessages copies the held messages into a caller-supplied
        /// string array.
        /// </summary>
        void holdMessages(int hold);

        void getHeldMessages([In] IFMEOStringArray messages);

        void logMessageByNum(int severity, int messageNumber);

        void logMessageByNumParms(int severity, int messageNumber, [In] IFMEOStringArray messageParameters);

        void activityMessage([In] string msg);

        void silent(int isSilent);

        [Browsable(false)]
        string filename
        {
            get;
        }
    }

    /// <summary>
    /// Walks the parts of a feature's geometry. getPartIterator can open a nested iterator on the
    /// current part, and next returns an int.
    /// </summary>
    [Guid("C38ECD73-91DA-4506-96C2-80E152B90AF1")]
    public interface IFMEOPartIterator
    {
        int next();

        int getPartIterator(int flatten, int splitDonuts, out IFMEOPartIterator partIter);

        /// <summary>
        /// The x coordinate takes the single indexer, named xCoordinate. y and z, and the real32
        /// forms of all three axes, use SpecialName pairs.
        /// </summary>
        [IndexerName("xCoordinate")]
        [Browsable(false)]
        double this[int index]
        {
            get;
            set;
        }

        [SpecialName]
        double get_yCoordinate(int index);

        [SpecialName]
        void set_yCoordinate(int index, double pVal);

        [SpecialName]
        double get_zCoordinate(int index);

        [SpecialName]
        void set_zCoordinate(int index, double pVal);

        [SpecialName]
        float get_xCoordReal32(int index);

        [SpecialName]
        void set_xCoordReal32(int index, float pVal);

        [SpecialName]
        float get_yCoordReal32(int index);

        [SpecialName]
        void set_yCoordReal32(int index, float pVal);

        [SpecialName]
        float get_zCoordReal32(int index);

        [SpecialName]
        void set_zCoordReal32(int index, float pVal);

        void reset();

        [Browsable(false)]
        int numVertices
        {
            get;
        }

        [Browsable(false)]
        short dimension
        {
            get;
        }

        [Browsable(false)]
        int geomType
        {
            get;
        }

        /// <summary>
        /// The bulk coordinate arrays are read-only VARIANTs, with double and real32 forms for each
        /// axis.
        /// </summary>
        [Borland.Vcl.OleVariant()]
        [Browsable(false)]
        object xCoords
        {
            [return: Borland.Vcl.OleVariant()]
            get;
        }

        [Browsable(false)]
        [Borland.Vcl.OleVariant()]
        object yCoords
        {
            [return: Borland.Vcl.OleVariant()]
            get;
        }

        [Browsable(false)]
        [Borland.Vcl.OleVariant()]
        object zCoords
        {
            [return: Borland.Vcl.OleVariant()]
            get;
        }

        [Borland.Vcl.OleVariant()]
        [Browsable(false)]
        object xCoordsReal32
        {
            [return: Borland.Vcl.OleVariant()]
            get;
        }

        [Browsable(false)]
        [Borland.Vcl.OleVariant()]
        object yCoordsReal32
        {
            [return: Borland.Vcl.OleVariant()]
            get;
        }

        [Borland.Vcl.OleVariant()]
        [Browsable(false)]
        object zCoordsReal32
        {
            [return: Borland.Vcl.OleVariant()]
            get;
        }
    }

    /// <summary>
    /// Properties are string values keyed by name through the property_ indexer. entries is a
    /// parameterized property keyed by a string array of reader names.
    /// </summary>
    [Guid("3DEB950E-C524-4F54-B0D7-E2BF96E920A6")]
    public interface IFMEOPersistentCache
    {
        [IndexerName("property_")]
        [Browsable(false)]
        string this[[In] string name]
        {
            get;
            [param: In]
            set;
        }

        void clear([In] IFMEOStringArray constraints);

        [SpecialName]
        int get_entries([In] IFMEOStringArray readerNames);
    }

    /// <summary>
    /// Factories can be added from a string array, from a delimited string, from a file, or as a
    /// factory object. Features are pushed in one at a time with processFeature.
    /// </summary>
    [Guid("2C554B40-2363-11D3-8474-00104B222BDB")]
    public interface IFMEOPipeline
    {
        void addFactoryFromStrArray([In] IFMEOStringArray factDef);

        void addFactory([In] string factoryDef, [In] string delimChars);

        void addFactories([In] string filename);

        void processFeature([In] IFMEOFeature feature);

        /// <summary>
        /// Output is written into a feature the caller supplies and an int is returned, so one
        /// feature object can be reused across repeated calls.
        /// </summary>
        int getOutputFeature([In] IFMEOFeature feature);

        void allDone();

        void configureFunction([In] IFMEOStringArray functionConfig);

        void addFactoryObject([In] IFMEOFactory factory);
    }

    /// <summary>
    /// Nothing in this interface enforces the order of open, read and close; any sequencing rules
    /// belong to the implementation.
    /// </summary>
    [Guid("2C554B41-2363-11D3-8474-00104B222BDB")]
    public interface IFMEOReader
    {
        void open([In] string datasetName, [In] IFMEOStringArray parameters);

        void abort();

        void close();

        /// <summary>
        /// read and readSchema fill the caller's feature and return an int, so one feature object
        /// can be reused for each record.
        /// </summary>
        int read([In] IFMEOFeature feature);

        int readSchema([In] IFMEOFeature feature);

        void setConstraints([In] IFMEOFeature feat);

        int getProperties([In] string property_, [In] IFMEOStringArray values);
    }

    /// <summary>
    /// All four bounds can be set directly; the comparison methods return ints rather than bools.
    /// </summary>
    [Guid("A31F911F-B2A8-4FB6-849A-E6B1A678FB68")]
    public interface IFMEORectangle
    {
        [Browsable(false)]
        double minX
        {
            get;
            set;
        }

        [Browsable(false)]
        double maxX
        {
            get;
            set;
        }

        [Browsable(false)]
        double minY
        {
            get;
            set;
        }

        [Browsable(false)]
        double maxY
        {
            get;
            set;
        }

        int intersects([In] IFMEORectangle otherRect);

        int contains([In] IFMEORectangle otherRect);

        int containsStrictly([In] IFMEORectangle otherRect);

        /// <summary>
        /// expand takes a percentage, while buffer and bufferXY take absolute amounts.
        /// </summary>
        void expand(double percentage);

        void buffer(double bufAmount);

        [Browsable(false)]
        double area
        {
            get;
        }

        void bufferXY(double xBuf, double yBuf);

        void clone([In] IFMEORectangle targetRectangle);

        int equals([In] IFMEORectangle otherRect);

        void unionRect([In] IFMEORectangle otherRect);
    }

    /// <summary>
    /// Items are read with retrieve(index), whereas IFMEOFeatureVector uses element(pos).
    /// </summary>
    [Guid("EF9C62A4-D0E3-4267-8A9C-E888EF262DD6")]
    public interface IFMEORectangleVector
    {
        [Browsable(false)]
        int entries
        {
            get;
        }

        void append([In] IFMEORectangle rectangle);

        void insertAt(int index, [In] IFMEORectangle rectangle);

        IFMEORectangle removeLast();

        void clear();

        int contains([In] IFMEORectangle rectangle);

        void clearAndDestroy();

        IFMEORectangle retrieve(int index);
    }

    /// <summary>
    /// Error details are exposed as three read-only properties rather than as return values, so
    /// callers read them after a failed call.
    /// </summary>
    [Guid("2C554B43-2363-11D3-8474-00104B222BDB")]
    public interface IFMEOSession
    {
        void init([In] IFMEOStringArray directives);

        [Browsable(false)]
        IFMEOLogFile logFile
        {
            get;
        }

        /// <summary>
        /// cacheFeatures is an int flag, and directives are passed as a string array.
        /// </summary>
        IFMEOReader createReader([In] string readerName, int cacheFeatures, [In] IFMEOStringArray directives);

        IFMEOFeature createFeature();

        IFMEOWriter createWriter([In] string writerName, [In] IFMEOStringArray directives);

        IFMEOPipeline createFactoryPipeline([In] string pipelineName, [In] IFMEOStringArray directives);

        IFMEOStringArray createStringArray();

        void updateSettings([In] string keyword, [In] string value);

        [Browsable(false)]
        string lastErrorMsg
        {
            get;
        }

        [Browsable(false)]
        int lastErrorNum
        {
            get;
        }

        [Browsable(false)]
        string lastErrorStackTrace
        {
            get;
        }

        IFMEOFeatureVector createFeatureVector();

        IFMEODialog createDialog();

        [Browsable(false)]
        string fmeHome
        {
            get;
        }

        [Browsable(false)]
        IFMEOCoordSysManager coordSysManager
        {
            get;
        }

        [Browsable(false)]
        string fmeVersion
        {
            get;
        }

        [Browsable(false)]
        int fmeBuildNumber
        {
            get;
        }

        IFMEOFactory createFactory();

        void configure([In] IFMEOStringArray configRow);

        IFMEOSpatialIndex createSpatialIndex([In] string filename, [In] string accessMode, [In] IFMEOStringArray directives);

        IFMEORectangle createRectangle(double minX, double maxX, double minY, double maxY);

        IFMEORectangleVector createRectangleVector();

        void getSettings([In] string keyword, [In] IFMEOStringArray values);

        void logSettings([In] string keyword);

        /// <summary>
        /// maxEntriesInMem is passed straight to the COM side when the on-disk vector is created.
        /// </summary>
        IFMEOFeatureVectorOnDisk createFeatureVectorOnDisk(int maxEntriesInMem);

        void getSchemaFeatures([In] IFMEOStringArray macros,
            [In] string prefix,
            [In] string schemaFile,
            [In] IFMEOFeatureVector schemaFeatures);

        /// <summary>
        /// Returns a persistent cache selected by a string array of directives; this interface has
        /// only a getter.
        /// </summary>
        [IndexerName("persistentCache")]
        [Browsable(false)]
        IFMEOPersistentCache this[[In] IFMEOStringArray directives]
        {
            get;
        }

        int getProperties([In] string propertyCategory, [In] IFMEOStringArray props);

        int getAllProperties([In] IFMEOStringArray props);
    }

    /// <summary>
    /// The query methods return void, so matches can only be read back through fetch, which fills a
    /// caller-supplied feature and returns an int.
    /// </summary>
    [Guid("15BF7170-04F6-11D4-A79D-0090273EB14A")]
    public interface IFMEOSpatialIndex
    {
        void open();

        void store([In] IFMEOFeature feature);

        /// <summary>
        /// deleteIndex is an int flag passed on close.
        /// </summary>
        void close(int deleteIndex);

        int fetch([In] IFMEOFeature feature);

        void setMaxFileSize(int maxFileBytes);

        [Browsable(false)]
        int entries
        {
            get;
        }

        void queryClosest(double xCoord, double yCoord, double maxDist);

        void queryEnvelope([In] IFMEOFeature queryFeat);

        void queryFarthest(double xCoord, double yCoord, double maxDist);

        void queryTotal(double xCoord, double yCoord, double maxDist);

        void queryCommonVertex([In] IFMEOFeature queryFeat);

        void queryLinesCross([In] IFMEOFeature queryFeat);

        void queryCommonSegment([In] IFMEOFeature queryFeat);

        void queryCommonVertexOrSegment([In] IFMEOFeature queryFeat);

        void queryAreaIntersect([In] IFMEOFeature queryFeat);

        void queryContainedBy([In] IFMEOFeature queryFeat);

        void queryContains([In] IFMEOFeature queryFeat);

        void queryIdentical([In] IFMEOFeature queryFeat);

        void queryAll();

        void storeUsingIndexRects([In] IFMEOFeature feature, [In] IFMEORectangleVector indexRects);

        void boundingBox(out double minX, out double maxX, out double minY, out double maxY);
    }

    /// <summary>
    /// The element indexer is read-only, so entries cannot be replaced in place; contents change
    /// only through append, appendCSVString, appendTokenizeString, removeAll and clear.
    /// </summary>
    [Guid("2C554B3D-2363-11D3-8474-00104B222BDB")]
    public interface IFMEOStringArray
    {
        [IndexerName("element")]
        [Browsable(false)]
        string this[int position]
        {
            get;
        }

        void append([In] string string_);

        [Browsable(false)]
        int entries
        {
            get;
        }

        void clear();

        /// <summary>
        /// The membership result comes back through an out int rather than a return value.
        /// </summary>
        void contains([In] string string_, out int contained);

        /// <summary>
        /// appendCSVString and appendTokenizeString each split one input string on the given
        /// separator characters.
        /// </summary>
        void appendCSVString([In] string csvString, [In] string delimChars);

        void appendTokenizeString([In] string stringWithTokens, [In] string tokenSepChars);

        void removeAll([In] string string_);
    }

    /// <summary>
    /// Besides open, write and close, the writer exposes explicit transaction calls and can fill a
    /// caller-supplied vector with its schema features.
    /// </summary>
    [Guid("2C554B42-2363-11D3-8474-00104B222BDB")]
    public interface IFMEOWriter
    {
        void open([In] string datasetName, [In] IFMEOStringArray parameters);

        void abort();

        void close();

        void write([In] IFMEOFeature feature);

        void addSchema([In] IFMEOFeature schemaFeat);

        void startTransaction();

        void commitTransaction();

        void rollbackTransaction();

        void getSchemaFeatures([In] IFMEOFeatureVector schemaFeatures);
    }
}
