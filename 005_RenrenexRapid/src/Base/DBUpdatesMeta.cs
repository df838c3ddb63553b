/*
 * Builds the ordered list of schema updates for a SQL Server database. Each update pairs a version
 * string with an array of T-SQL scripts. The first three steps create and then rework the language
 * resource tables, their stored procedures and the import-mapping procedures. The last step drops
 * all of those objects again. Nothing here touches a database: the method only builds `DBUpdate`
 * values in version order and hands them back, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
  /// <summary>
  /// Has no fields or instance members; its only member is the static factory below, so there is
  /// nothing to construct or initialise first.
  /// </summary>
  public class DBUpdatesMeta
  {
    public static List<DBUpdate> InitUpdateCommands()
    {
      // Starts empty and is filled in source order, so list position matches version order.
      List<DBUpdate> updates = new List<DBUpdate>();

      #region [DEV] 1.3.0.5 - Add language resource tables

    // Creates `GLOBAL_Resource` only when no table of that name exists, keyed on ResourceKey plus
    // Locale, so running this step again keeps existing rows. Each procedure comes in two strings:
    // a drop-if-exists, then a CREATE PROCEDURE that SQL Server requires to open its own batch.
    // The filter procedures add "WHERE " before the first non-null filter and "AND " before later
    // ones. Text filters become substring LIKE matches passed to sp_executesql as parameters,
    // while Type is inlined as a number. Update raises error 50001 when no row matched the key.
    updates.Add(new DBUpdate("1.3.0.5", new string[]{
@"IF NOT EXISTS (SELECT * FROM sys.tables WHERE name='GLOBAL_Resource')
CREATE TABLE [dbo].[GLOBAL_Resource](
  [ResourceKey] [nvarchar](200) NOT NULL,
  [DefaultValue] [nvarchar](200) NOT NULL,
  [CustomValue] [nvarchar](200) NULL,
  [Type] [int] NOT NULL,
  [Locale] [nvarchar](10) NOT NULL,
PRIMARY KEY CLUSTERED 
(
  [ResourceKey] ASC,
  [Locale] ASC
)WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]
) ON [PRIMARY]
",
@"
if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_Create]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_Create];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_Create]
(
  @ResourceKey nvarchar(200),
  @DefaultValue nvarchar(200),
  @CustomValue nvarchar(200) = null,
  @Type int,
  @Locale nvarchar(10)
)
AS
INSERT INTO dbo.[GLOBAL_Resource]
  (ResourceKey, DefaultValue, CustomValue, Type, Locale)
  VALUES
  (@ResourceKey, @DefaultValue, @CustomValue, @Type, @Locale);

  RETURN;
",
@"
if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_Delete]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_Delete];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_Delete]
(
  @ResourceKey nvarchar(200)
)
AS

  DELETE dbo.[GLOBAL_Resource]
  
  WHERE
    ResourceKey=@ResourceKey

  RETURN
",
@"
if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_ListGetTotalCount]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_ListGetTotalCount];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_ListGetTotalCount] 
(
  @ResourceKey nvarchar(200) = null
  , @DefaultValue nvarchar(200) = null
  , @CustomValue nvarchar(200) = null
  , @Type int = null
  , @Locale nvarchar(10) = null
)

AS

  DECLARE @WhereClause nvarchar(MAX);
  DECLARE @HasFirstCondition bit;

  SET @HasFirstCondition = 0;
  SET @WhereClause = '';

  IF NOT @ResourceKey IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'ResourceKey LIKE ''%'' + @ResourceKey + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @DefaultValue IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'DefaultValue LIKE ''%'' + @DefaultValue + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @CustomValue IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'CustomValue LIKE ''%'' + @CustomValue + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @Type IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
        SET @WhereClause = @WhereClause + 'Type = ' + CONVERT(nvarchar(12), @Type) + ' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @Locale IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'Locale LIKE ''%'' + @Locale + ''%'' '
    SET @HasFirstCondition = 1
  END 

  DECLARE @SQLSTRING nvarchar(MAX)

  SET @SQLSTRING = 'SELECT Count(*) FROM GLOBAL_Resource ' + @WhereClause
  EXEC sp_executesql @SQLSTRING,
    N'@ResourceKey nvarchar(200), @DefaultValue nvarchar(200), @CustomValue nvarchar(200), @Locale nvarchar(10)',
    @ResourceKey = @ResourceKey, @DefaultValue = @DefaultValue, @CustomValue = @CustomValue, @Locale = @Locale

  RETURN



",
@"
if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_ListRetrieveAll]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_ListRetrieveAll];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_ListRetrieveAll] 
(
  @ResourceKey nvarchar(200) = null
  , @DefaultValue nvarchar(200) = null
  , @CustomValue nvarchar(200) = null
  , @Type int = null
  , @Locale nvarchar(10) = null
)
AS
DECLARE @WhereClause nvarchar(MAX);
  DECLARE @HasFirstCondition bit;

  SET @HasFirstCondition = 0;
  SET @WhereClause = '';

  IF NOT @ResourceKey IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'ResourceKey LIKE ''%'' + @ResourceKey + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @DefaultValue IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'DefaultValue LIKE ''%'' + @DefaultValue + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @CustomValue IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'CustomValue LIKE ''%'' + @CustomValue + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @Type IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
        SET @WhereClause = @WhereClause + 'Type = ' + CONVERT(nvarchar(12), @Type) + ' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @Locale IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'Locale LIKE ''%'' + @Locale + ''%'' '
    SET @HasFirstCondition = 1
  END 

  DECLARE @Out int, 
          @SQLSTRING nvarchar(4000)
      
  SET NOCOUNT ON

  SET @SQLSTRING = 'SELECT ResourceKey, DefaultValue, CustomValue, Type, Locale FROM GLOBAL_Resource ' + @WhereClause + ' ORDER BY DefaultValue ASC'
  
  EXEC sp_executesql @SQLSTRING,
    N'@ResourceKey nvarchar(200), @DefaultValue nvarchar(200), @CustomValue nvarchar(200), @Locale nvarchar(10)',
    @ResourceKey = @ResourceKey, @DefaultValue = @DefaultValue, @CustomValue = @CustomValue, @Locale = @Locale

  RETURN
",
@"
if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_ListRetrievePage]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_ListRetrievePage];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_ListRetrievePage] 
(
  @Page int = 1, 
  @PageSize int = 2,
  @ResourceKey nvarchar(200) = null
  , @DefaultValue nvarchar(200) = null
  , @CustomValue nvarchar(200) = null
  , @Type int = null
  , @Locale nvarchar(10) = null
)
AS
DECLARE @WhereClause nvarchar(MAX);
  DECLARE @HasFirstCondition bit;

  SET @HasFirstCondition = 0;
  SET @WhereClause = '';

  IF NOT @ResourceKey IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'ResourceKey LIKE ''%'' + @ResourceKey + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @DefaultValue IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'DefaultValue LIKE ''%'' + @DefaultValue + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @CustomValue IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'CustomValue LIKE ''%'' + @CustomValue + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @Type IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
        SET @WhereClause = @WhereClause + 'Type = ' + CONVERT(nvarchar(12), @Type) + ' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @Locale IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'Locale LIKE ''%'' + @Locale + ''%'' '
    SET @HasFirstCondition = 1
  END 

  DECLARE @Out int, 
          @rowsToRetrieve int, 
          @SQLSTRING nvarchar(MAX),
      @numberOfRecords int
      
  SET @rowsToRetrieve = (@pageSize * @page)
 
  SET NOCOUNT ON

  SET @SQLSTRING = N'SELECT @numberOfRecordsOUT = Count(*) FROM GLOBAL_Resource ' + @WhereClause

  DECLARE @ParamDefinition NVARCHAR(MAX)
  SET @ParamDefinition = N'@numberOfRecordsOUT int OUTPUT, @ResourceKey nvarchar(200), @DefaultValue nvarchar(200), @CustomValue nvarchar(200), @Locale nvarchar(10)'

  EXECUTE sp_executesql @SQLSTRING, @ParamDefinition, @numberOfRecordsOUT=@numberOfRecords OUTPUT,
    @ResourceKey = @ResourceKey, @DefaultValue = @DefaultValue, @CustomValue = @CustomValue, @Locale = @Locale


  IF (@numberOfRecords < @rowsToRetrieve)
  BEGIN
    SET @pageSize = @pageSize - (@rowsToRetrieve - @numberOfRecords)
    SET @pageSize = CASE WHEN @pageSize < 0 THEN 0 ELSE @pageSize END
  END
  
  SET @SQLSTRING = 'SELECT ResourceKey, DefaultValue, CustomValue, Type, Locale            FROM (SELECT TOP ' + CAST(@pageSize as nvarchar(12)) + ' ResourceKey, DefaultValue, CustomValue, Type, Locale              FROM (SELECT TOP ' + CAST(@rowsToRetrieve as nvarchar(1000)) + ' ResourceKey, DefaultValue, CustomValue, Type, Locale                  FROM GLOBAL_Resource AS T1 '
                  + @WhereClause 
                  + ' ORDER BY DefaultValue ASC)
              AS T2 ORDER BY DefaultValue DESC)
            AS T3 ORDER BY DefaultValue ASC'
  
  EXEC sp_executesql @SQLSTRING,
    N'@ResourceKey nvarchar(200), @DefaultValue nvarchar(200), @CustomValue nvarchar(200), @Locale nvarchar(10)',
    @ResourceKey = @ResourceKey, @DefaultValue = @DefaultValue, @CustomValue = @CustomValue, @Locale = @Locale

  RETURN
",
@"
if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_Retrieve]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_Retrieve];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_Retrieve]
(
  @ResourceKey nvarchar(200), @Locale nvarchar(10)
)
AS
GetCurrentVersion:

    /** RETRIEVE THE MAIN ENTRY FROM THE TABLE **/
  SELECT ResourceKey, DefaultValue, CustomValue, Type, Locale
  FROM [GLOBAL_Resource]
  WHERE ResourceKey = @ResourceKey AND Locale = @Locale

/** Get Child Objects **/

/** Get Non-Child Descendants **/

  RETURN
",
@"
if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_Update]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_Update];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_Update]
(
 @ResourceKey nvarchar(200),  @DefaultValue nvarchar(200),  @CustomValue nvarchar(200) = null
,  @Type int,  @Locale nvarchar(10)
)
AS


    /** The main update statement of the main table **/
  UPDATE dbo.[GLOBAL_Resource]
    SET
      DefaultValue = @DefaultValue
      , CustomValue = @CustomValue
      , Type = @Type
    WHERE
      ResourceKey=@ResourceKey AND Locale = @Locale

  /** Error handling **/
    DECLARE @ERROR INT
    DECLARE @ROWCOUNT INT

    SELECT @ERROR = @@ERROR, @ROWCOUNT = @@ROWCOUNT
  
  IF @ERROR <> 0
    RETURN

  IF @ROWCOUNT = 0
  BEGIN
    RAISERROR(50001, 16, 1)
    RETURN
  END
    
    /** Output Parameters **/
"
      }));
      #endregion

      #region [DEV] 1.3.0.6 - Add language resources import procedures

    // Adds the paging procedure's arithmetic here by example: Page=3 and PageSize=10 give
    // rowsToRetrieve=30. With 25 matching rows, PageSize becomes 10-(30-25)=5. The query takes the
    // top 30 ascending, then the top 5 of those descending, then re-sorts them ascending, which
    // yields rows 21 to 25. With 15 matching rows the size would be -5, so it is clamped to 0.
    // This step then adds the import-mapping pair. The save procedure deletes every saved mapping
    // for the user at EntityType 7. It then inserts one row per property whose header name or
    // index is non-null, so an omitted property loses its saved mapping. The fetch procedure reads
    // those rows back into output parameters. A property with no row leaves its output unassigned
    // by the SELECT.
    updates.Add(new DBUpdate("1.3.0.6", new string[]{
@"/* AUTO-GENERATED FILE - Replace the hash code below with the word HAND to mark as hand-edited, or WIPE to overwrite it next time.*/
/* INTEGRITY CHECK:0b11f2f759f6d26b4e11256e0d59e402*/
if exists (
    select * from dbo.sysobjects
    where id = object_id(N'dbo.[IMPORT_LanguageResourceFetchMapping]')
        and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[IMPORT_LanguageResourceFetchMapping];
",
@"
CREATE PROCEDURE [dbo].[IMPORT_LanguageResourceFetchMapping]
(
  @ImportUserId int
  ,@ResourceKeyHeaderName nvarchar(200) OUTPUT
  ,@ResourceKeyHeaderIndex int OUTPUT
  ,@DefaultValueHeaderName nvarchar(200) OUTPUT
  ,@DefaultValueHeaderIndex int OUTPUT
  ,@CustomValueHeaderName nvarchar(200) OUTPUT
  ,@CustomValueHeaderIndex int OUTPUT
  ,@TypeHeaderName nvarchar(200) OUTPUT
  ,@TypeHeaderIndex int OUTPUT
  ,@LocaleHeaderName nvarchar(200) OUTPUT
  ,@LocaleHeaderIndex int OUTPUT
)
AS

  SELECT @ResourceKeyHeaderName = ImportHeader, @ResourceKeyHeaderIndex = ImportIndex FROM
    IMPORT_SavedMappings
    WHERE UserId = @ImportUserId AND EntityType = 7 AND DataProperty = 'ResourceKey'
  SELECT @DefaultValueHeaderName = ImportHeader, @DefaultValueHeaderIndex = ImportIndex FROM
    IMPORT_SavedMappings
    WHERE UserId = @ImportUserId AND EntityType = 7 AND DataProperty = 'DefaultValue'
  SELECT @CustomValueHeaderName = ImportHeader, @CustomValueHeaderIndex = ImportIndex FROM
    IMPORT_SavedMappings
    WHERE UserId = @ImportUserId AND EntityType = 7 AND DataProperty = 'CustomValue'
  SELECT @TypeHeaderName = ImportHeader, @TypeHeaderIndex = ImportIndex FROM
    IMPORT_SavedMappings
    WHERE UserId = @ImportUserId AND EntityType = 7 AND DataProperty = 'Type'
  SELECT @LocaleHeaderName = ImportHeader, @LocaleHeaderIndex = ImportIndex FROM
    IMPORT_SavedMappings
    WHERE UserId = @ImportUserId AND EntityType = 7 AND DataProperty = 'Locale'

  RETURN
",
@"/* AUTO-GENERATED FILE - Replace the hash code below with the word HAND to mark as hand-edited, or WIPE to overwrite it next time.*/
/* INTEGRITY CHECK:b51896ed8227461f3659f7c9653094d5*/
if exists (
    select * from dbo.sysobjects
    where id = object_id(N'dbo.[IMPORT_LanguageResourceSaveMapping]')
        and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[IMPORT_LanguageResourceSaveMapping];
",
@"
CREATE PROCEDURE [dbo].[IMPORT_LanguageResourceSaveMapping]
(
  @ImportUserId int
  ,@ResourceKeyHeaderName nvarchar(200) = NULL
  ,@ResourceKeyHeaderIndex int = NULL
  ,@DefaultValueHeaderName nvarchar(200) = NULL
  ,@DefaultValueHeaderIndex int = NULL
  ,@CustomValueHeaderName nvarchar(200) = NULL
  ,@CustomValueHeaderIndex int = NULL
  ,@TypeHeaderName nvarchar(200) = NULL
  ,@TypeHeaderIndex int = NULL
  ,@LocaleHeaderName nvarchar(200) = NULL
  ,@LocaleHeaderIndex int = NULL
)
AS

--Wipe out the old entries
DELETE FROM IMPORT_SavedMappings WHERE UserId = @ImportUserId AND EntityType = 7

--Insert the new entries
IF @ResourceKeyHeaderName IS NOT NULL OR @ResourceKeyHeaderIndex IS NOT NULL
  INSERT INTO IMPORT_SavedMappings (UserId, EntityType, DataProperty, ImportHeader, ImportIndex) VALUES (@ImportUserId, 7, 'ResourceKey', @ResourceKeyHeaderName, @ResourceKeyHeaderIndex)
IF @DefaultValueHeaderName IS NOT NULL OR @DefaultValueHeaderIndex IS NOT NULL
  INSERT INTO IMPORT_SavedMappings (UserId, EntityType, DataProperty, ImportHeader, ImportIndex) VALUES (@ImportUserId, 7, 'DefaultValue', @DefaultValueHeaderName, @DefaultValueHeaderIndex)
IF @CustomValueHeaderName IS NOT NULL OR @CustomValueHeaderIndex IS NOT NULL
  INSERT INTO IMPORT_SavedMappings (UserId, EntityType, DataProperty, ImportHeader, ImportIndex) VALUES (@ImportUserId, 7, 'CustomValue', @CustomValueHeaderName, @CustomValueHeaderIndex)
IF @TypeHeaderName IS NOT NULL OR @TypeHeaderIndex IS NOT NULL
  INSERT INTO IMPORT_SavedMappings (UserId, EntityType, DataProperty, ImportHeader, ImportIndex) VALUES (@ImportUserId, 7, 'Type', @TypeHeaderName, @TypeHeaderIndex)
IF @LocaleHeaderName IS NOT NULL OR @LocaleHeaderIndex IS NOT NULL
  INSERT INTO IMPORT_SavedMappings (UserId, EntityType, DataProperty, ImportHeader, ImportIndex) VALUES (@ImportUserId, 7, 'Locale', @LocaleHeaderName, @LocaleHeaderIndex)

  RETURN
",
@"if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_ListRetrieveLocales]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_ListRetrieveLocales];
",
@"CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_ListRetrieveLocales]
(
  @Locale nvarchar(10)
)
AS
SELECT ResourceKey, DefaultValue, CustomValue, Type, Locale
  FROM [GLOBAL_Resource]
  WHERE Locale = @Locale AND ResourceKey IN
  (SELECT DISTINCT Locale FROM [GLOBAL_Resource])
  ORDER BY DefaultValue ASC
  RETURN
"
      }));
      #endregion

      #region [DEV] 1.3.0.9 - Refactor resource table to use an identity column

    // Drops `GLOBAL_Resource` before `GLOBAL_Language` because the resource table's foreign key
    // references languages. This discards every stored resource row. The language table is
    // recreated with an identity starting at 100 and rising by 1, plus a rowversion Timestamp.
    // Resources are rekeyed on a case-sensitive ResourceKey plus LanguageId. The foreign key is
    // added only after both tables exist. Language_Create returns the new id through
    // SCOPE_IDENTITY. Language_Update only matches when the caller's Timestamp is still current; a
    // stale one updates no row and raises 50001. The cache pair returns all rows with @@DBTS, or
    // only rows whose Timestamp is newer than the caller's value. When nothing has moved, it
    // returns an empty set with the same columns. A tracking row for `GLOBAL_Language` with
    // timestamp 0 is inserted only when absent. The resource procedures are rewritten to filter on
    // LanguageId as an exact, inlined number instead of a Locale substring.
    updates.Add(new DBUpdate("1.3.0.9", new string[]{
@"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES 
WHERE TABLE_TYPE='BASE TABLE' AND TABLE_NAME='GLOBAL_Resource') 
  DROP TABLE [dbo].[GLOBAL_Resource]

IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES 
WHERE TABLE_TYPE='BASE TABLE' AND TABLE_NAME='GLOBAL_Language') 
  DROP TABLE [dbo].[GLOBAL_Language]

CREATE TABLE [dbo].[GLOBAL_Language](
	[LanguageId] [int] IDENTITY(100,1) NOT NULL,
	[Name] [nvarchar](100) NOT NULL,
	[ShortName] [nvarchar](100) NOT NULL,
	[LastModDttm] [datetime] NOT NULL,
	[Timestamp] [timestamp] NOT NULL,
	[IsActive] [bit] NOT NULL DEFAULT (1),
	[IsCustom] [bit] NOT NULL DEFAULT (1),
PRIMARY KEY CLUSTERED 
(
	[LanguageId] ASC
)WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]
) ON [PRIMARY]

",
@"
CREATE TABLE [dbo].[GLOBAL_Resource](
	[ResourceKey] [nvarchar](200) COLLATE Latin1_General_CS_AS NOT NULL,
	[DefaultValue] [nvarchar](200) NOT NULL,
	[CustomValue] [nvarchar](200) NULL,
	[Type] [int] NOT NULL,
	[LanguageId] [int] NOT NULL,
PRIMARY KEY CLUSTERED 
(
	[ResourceKey] ASC,
	[LanguageId] ASC
)WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]
) ON [PRIMARY]

",
@"ALTER TABLE [dbo].[GLOBAL_Resource]  WITH CHECK ADD CONSTRAINT [FK_GLOBAL_Resource_LanguageId] FOREIGN KEY([LanguageId])
REFERENCES [dbo].[GLOBAL_Language] ([LanguageId])
",
@"ALTER TABLE [dbo].[GLOBAL_Resource] CHECK CONSTRAINT [FK_GLOBAL_Resource_LanguageId]

",
@"
if exists (
	select * from dbo.sysobjects
	where id = object_id(N'dbo.[GLOBAL_LanguageResource_ListRetrieveLocales]')
		and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_ListRetrieveLocales];
",
@"/* AUTO-GENERATED FILE - Replace the hash code below with the word HAND to mark as hand-edited, or WIPE to overwrite it next time.*/
/* INTEGRITY CHECK:75cee1384f71169f948640c160d70166*/
set ANSI_NULLS ON
set QUOTED_IDENTIFIER ON

if exists (
    select * from dbo.sysobjects
    where id = object_id(N'dbo.[GLOBAL_Language_EditableListRetrieveAll]')
        and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_EditableListRetrieveAll];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_Language_EditableListRetrieveAll]

AS

SELECT * FROM GLOBAL_Language

RETURN
",
@"/* AUTO-GENERATED FILE - Replace the hash code below with the word HAND to mark as hand-edited, or WIPE to overwrite it next time.*/
/* INTEGRITY CHECK:6bcfcfa506ccabdea55a3e4ba230e645*/
if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_Language_Create]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_Create];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_Language_Create]
(
  @Name nvarchar(100),
  @ShortName nvarchar(100),
  @IsActive bit,
  @IsCustom bit,
  @newId int OUTPUT,
  @newTimestamp rowversion OUTPUT,
  @newLastModDttm datetime OUTPUT)
AS
  INSERT INTO dbo.[GLOBAL_Language]
  (LastModDttm, Name, ShortName, IsActive, IsCustom)
  VALUES
  (getdate(), @Name, @ShortName, @IsActive, @IsCustom);

  SELECT @newId = LanguageId
  , @newTimestamp = Timestamp  , @newLastModDttm = LastModDttm
  FROM dbo.[GLOBAL_Language] WHERE LanguageId = SCOPE_IDENTITY()


  RETURN;
",
@"/* AUTO-GENERATED FILE - Replace the hash code below with the word HAND to mark as hand-edited, or WIPE to overwrite it next time.*/
/* INTEGRITY CHECK:0289e585501f34eb0fb5192a2a8f09a8*/
if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_Language_Retrieve]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_Retrieve];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_Language_Retrieve]
(
  @LanguageId int
)
AS


GetCurrentVersion:

    /** RETRIEVE THE MAIN ENTRY FROM THE TABLE **/
  SELECT LanguageId,Timestamp, LastModDttm, Name, ShortName, IsActive, IsCustom
  FROM [GLOBAL_Language]
  WHERE LanguageId = @LanguageId

/** Get Child Objects **/

/** Get Non-Child Descendants **/

  RETURN
",
@"/* AUTO-GENERATED FILE - Replace the hash code below with the word HAND to mark as hand-edited, or WIPE to overwrite it next time.*/
/* INTEGRITY CHECK:1203abfe518064c12dcd836fced30698*/

if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_Language_Update]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_Update];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_Language_Update]
(
 @LanguageId int,  @Timestamp timestamp,  @Name nvarchar(100),  @ShortName nvarchar(100),  @IsActive bit,  @IsCustom bit, 
  @newTimestamp timestamp OUTPUT,
  @newLastModDttm datetime OUTPUT
)
AS


    /** The main update statement of the main table **/
  UPDATE dbo.[GLOBAL_Language]
    SET
      LastModDttm = getdate()
      , Name = @Name
      , ShortName = @ShortName
      , IsActive = @IsActive
      , IsCustom = @IsCustom
    WHERE
      LanguageId=@LanguageId
      AND
      Timestamp=@Timestamp;

  /** Error handling **/
    DECLARE @ERROR INT
    DECLARE @ROWCOUNT INT

    SELECT @ERROR = @@ERROR, @ROWCOUNT = @@ROWCOUNT
  
  IF @ERROR <> 0
    RETURN

  IF @ROWCOUNT = 0
  BEGIN
    RAISERROR(50001, 16, 1)
    RETURN
  END
    
    /** Output Parameters **/
  SELECT 
 @newTimestamp = Timestamp, @newLastModDttm = LastModDttm  FROM [GLOBAL_Language]
  WHERE LanguageId = @LanguageId
  RETURN
",
@"/* AUTO-GENERATED FILE - Replace the hash code below with the word HAND to mark as hand-edited, or WIPE to overwrite it next time.*/
/* INTEGRITY CHECK:82cdaffbeb8122e6b968701a46117fe2*/
if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_Language_Delete]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_Delete];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_Language_Delete]
(
  @LanguageId int
)
AS

  DELETE dbo.[GLOBAL_Language]
  
  WHERE
    LanguageId=@LanguageId

  RETURN
",
@"/* AUTO-GENERATED FILE - Replace the hash code below with the word HAND to mark as hand-edited, or WIPE to overwrite it next time.*/
/* INTEGRITY CHECK:HAND*/
set ANSI_NULLS ON
set QUOTED_IDENTIFIER ON

IF NOT EXISTS
( SELECT * FROM inFlow.dbo.SYS_LastUpdateTimes WHERE TableName = 'GLOBAL_Language' )

INSERT INTO inFlow.dbo.SYS_LastUpdateTimes
(TableName, Timestamp)
VALUES
('GLOBAL_Language', 0)

",
@"/* AUTO-GENERATED FILE - Replace the hash code below with the word HAND to mark as hand-edited, or WIPE to overwrite it next time.*/
/* INTEGRITY CHECK:e77c82d8199649819070283fa2ff5854*/
set ANSI_NULLS ON
set QUOTED_IDENTIFIER ON

if exists (
	select * from dbo.sysobjects
	where id = object_id(N'dbo.[GLOBAL_Language_CacheRetrieve]')
		and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_CacheRetrieve];
",
@"
",
@"CREATE PROCEDURE [dbo].[GLOBAL_Language_CacheRetrieve] 
(
  @CacheTime binary(8) OUTPUT
)
AS
	SELECT LanguageId, Name, ShortName, IsActive, IsCustom
	FROM GLOBAL_Language
	
	SET @CacheTime = @@DBTS

	RETURN
",
@"/* AUTO-GENERATED FILE - Replace the hash code below with the word HAND to mark as hand-edited, or WIPE to overwrite it next time.*/
/* INTEGRITY CHECK:HAND*/
set ANSI_NULLS ON
set QUOTED_IDENTIFIER ON

if exists (
	select * from dbo.sysobjects
	where id = object_id(N'dbo.[GLOBAL_Language_CacheUpdate]')
		and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_CacheUpdate];
",
@"
",
@"CREATE PROCEDURE [dbo].[GLOBAL_Language_CacheUpdate] 
(
  @CacheTime binary(8),
  @NewCacheTime binary(8) OUTPUT
)
AS

  DECLARE @CurrentTime binary(8)
  SET @CurrentTime = @@DBTS

  IF ( @CurrentTime <= @CacheTime )
    SELECT LanguageId, Name, ShortName, IsActive, IsCustom from GLOBAL_Language where 1 = 0
  ELSE
    SELECT LanguageId, Name, ShortName, IsActive, IsCustom from GLOBAL_Language where Timestamp > @CacheTime

  SET @NewCacheTime = @@DBTS
  
  RETURN
",
@"/* AUTO-GENERATED FILE - Replace the hash code below with the word HAND to mark as hand-edited, or WIPE to overwrite it next time.*/
/* INTEGRITY CHECK:a505300657a6a234d5584cc0543bbd9f*/
set ANSI_NULLS ON
set QUOTED_IDENTIFIER ON

if exists (
    select * from dbo.sysobjects
    where id = object_id(N'dbo.[GLOBAL_LanguageResource_EditableListRetrieveAll]')
        and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_EditableListRetrieveAll];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_EditableListRetrieveAll]
(
  @LanguageId int = null,
  @Type int = null
)
AS

SELECT * FROM GLOBAL_Resource WHERE LanguageId = @LanguageId AND Type = @Type

RETURN
",
@"if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_Create]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_Create];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_Create]
(
  @ResourceKey nvarchar(200),
  @DefaultValue nvarchar(200),
  @CustomValue nvarchar(200) = null,
  @Type int,
  @LanguageId int
)
AS
INSERT INTO dbo.[GLOBAL_Resource]
  (ResourceKey, DefaultValue, CustomValue, Type, LanguageId)
  VALUES
  (@ResourceKey, @DefaultValue, @CustomValue, @Type, @LanguageId);

  RETURN;
",
@"if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_Delete]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_Delete];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_Delete]
(
  @ResourceKey nvarchar(200)
)
AS

  DELETE dbo.[GLOBAL_Resource]
  
  WHERE
    ResourceKey=@ResourceKey

  RETURN
",
@"if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_ListGetTotalCount]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_ListGetTotalCount];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_ListGetTotalCount] 
(
  @ResourceKey nvarchar(200) = null
  , @DefaultValue nvarchar(200) = null
  , @CustomValue nvarchar(200) = null
  , @Type int = null
  , @LanguageId int = null
)

AS

  DECLARE @WhereClause nvarchar(MAX);
  DECLARE @HasFirstCondition bit;

  SET @HasFirstCondition = 0;
  SET @WhereClause = '';

  IF NOT @ResourceKey IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'ResourceKey LIKE ''%'' + @ResourceKey + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @DefaultValue IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'DefaultValue LIKE ''%'' + @DefaultValue + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @CustomValue IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'CustomValue LIKE ''%'' + @CustomValue + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @Type IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
        SET @WhereClause = @WhereClause + 'Type = ' + CONVERT(nvarchar(12), @Type) + ' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @LanguageId IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'LanguageId = ' + CONVERT(nvarchar(12), @LanguageId) + ' '
    SET @HasFirstCondition = 1
  END 

  DECLARE @SQLSTRING nvarchar(MAX)

  SET @SQLSTRING = 'SELECT Count(*) FROM GLOBAL_Resource ' + @WhereClause
  EXEC sp_executesql @SQLSTRING,
    N'@ResourceKey nvarchar(200), @DefaultValue nvarchar(200), @CustomValue nvarchar(200)',
    @ResourceKey = @ResourceKey, @DefaultValue = @DefaultValue, @CustomValue = @CustomValue

  RETURN



",
@"if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_ListRetrieveAll]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_ListRetrieveAll];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_ListRetrieveAll] 
(
  @ResourceKey nvarchar(200) = null
  , @DefaultValue nvarchar(200) = null
  , @CustomValue nvarchar(200) = null
  , @Type int = null
  , @LanguageId int = null
)
AS
DECLARE @WhereClause nvarchar(MAX);
  DECLARE @HasFirstCondition bit;

  SET @HasFirstCondition = 0;
  SET @WhereClause = '';

  IF NOT @ResourceKey IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'ResourceKey LIKE ''%'' + @ResourceKey + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @DefaultValue IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'DefaultValue LIKE ''%'' + @DefaultValue + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @CustomValue IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'CustomValue LIKE ''%'' + @CustomValue + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @Type IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
        SET @WhereClause = @WhereClause + 'Type = ' + CONVERT(nvarchar(12), @Type) + ' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @LanguageId IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'LanguageId = ' + CONVERT(nvarchar(12), @LanguageId) + ' '
    SET @HasFirstCondition = 1
  END 

  DECLARE @Out int, 
          @SQLSTRING nvarchar(4000)
      
  SET NOCOUNT ON

  SET @SQLSTRING = 'SELECT ResourceKey, DefaultValue, CustomValue, Type, LanguageId FROM GLOBAL_Resource ' + @WhereClause + ' ORDER BY DefaultValue ASC'
  
  EXEC sp_executesql @SQLSTRING,
    N'@ResourceKey nvarchar(200), @DefaultValue nvarchar(200), @CustomValue nvarchar(200)',
    @ResourceKey = @ResourceKey, @DefaultValue = @DefaultValue, @CustomValue = @CustomValue

  RETURN
",
@"if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_ListRetrievePage]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_ListRetrievePage];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_ListRetrievePage] 
(
  @Page int = 1, 
  @PageSize int = 2,
  @ResourceKey nvarchar(200) = null
  , @DefaultValue nvarchar(200) = null
  , @CustomValue nvarchar(200) = null
  , @Type int = null
  , @LanguageId int = null
)
AS
DECLARE @WhereClause nvarchar(MAX);
  DECLARE @HasFirstCondition bit;

  SET @HasFirstCondition = 0;
  SET @WhereClause = '';

  IF NOT @ResourceKey IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'ResourceKey LIKE ''%'' + @ResourceKey + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @DefaultValue IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'DefaultValue LIKE ''%'' + @DefaultValue + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @CustomValue IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'CustomValue LIKE ''%'' + @CustomValue + ''%'' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @Type IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
        SET @WhereClause = @WhereClause + 'Type = ' + CONVERT(nvarchar(12), @Type) + ' '
    SET @HasFirstCondition = 1
  END 
  IF NOT @LanguageId IS NULL
  BEGIN
    IF @HasFirstCondition = 1
      SET @WhereClause = @WhereClause + 'AND '
    ELSE 
      SET @WhereClause = @WhereClause + 'WHERE '
    SET @WhereClause = @WhereClause + 'LanguageId = ' + CONVERT(nvarchar(12), @LanguageId) + ' '
    SET @HasFirstCondition = 1
  END 

  DECLARE @Out int, 
          @rowsToRetrieve int, 
          @SQLSTRING nvarchar(MAX),
      @numberOfRecords int
      
  SET @rowsToRetrieve = (@pageSize * @page)
 
  SET NOCOUNT ON

  SET @SQLSTRING = N'SELECT @numberOfRecordsOUT = Count(*) FROM GLOBAL_Resource ' + @WhereClause

  DECLARE @ParamDefinition NVARCHAR(MAX)
  SET @ParamDefinition = N'@numberOfRecordsOUT int OUTPUT, @ResourceKey nvarchar(200), @DefaultValue nvarchar(200), @CustomValue nvarchar(200)'

  EXECUTE sp_executesql @SQLSTRING, @ParamDefinition, @numberOfRecordsOUT=@numberOfRecords OUTPUT,
    @ResourceKey = @ResourceKey, @DefaultValue = @DefaultValue, @CustomValue = @CustomValue


  IF (@numberOfRecords < @rowsToRetrieve)
  BEGIN
    SET @pageSize = @pageSize - (@rowsToRetrieve - @numberOfRecords)
    SET @pageSize = CASE WHEN @pageSize < 0 THEN 0 ELSE @pageSize END
  END
  
  SET @SQLSTRING = 'SELECT ResourceKey, DefaultValue, CustomValue, Type, LanguageId            FROM (SELECT TOP ' + CAST(@pageSize as nvarchar(12)) + ' ResourceKey, DefaultValue, CustomValue, Type, LanguageId              FROM (SELECT TOP ' + CAST(@rowsToRetrieve as nvarchar(1000)) + ' ResourceKey, DefaultValue, CustomValue, Type, LanguageId                  FROM GLOBAL_Resource AS T1 '
                  + @WhereClause 
                  + ' ORDER BY DefaultValue ASC)
              AS T2 ORDER BY DefaultValue DESC)
            AS T3 ORDER BY DefaultValue ASC'
  
  EXEC sp_executesql @SQLSTRING,
    N'@ResourceKey nvarchar(200), @DefaultValue nvarchar(200), @CustomValue nvarchar(200)',
    @ResourceKey = @ResourceKey, @DefaultValue = @DefaultValue, @CustomValue = @CustomValue

  RETURN
",
@"if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_Retrieve]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_Retrieve];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_Retrieve]
(
  @ResourceKey nvarchar(200), @LanguageId int
)
AS
GetCurrentVersion:

    /** RETRIEVE THE MAIN ENTRY FROM THE TABLE **/
  SELECT ResourceKey, DefaultValue, CustomValue, Type, LanguageId
  FROM [GLOBAL_Resource]
  WHERE ResourceKey = @ResourceKey AND LanguageId = @LanguageId

/** Get Child Objects **/

/** Get Non-Child Descendants **/

  RETURN
",
@"if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_Update]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_Update];
",
@"
CREATE PROCEDURE [dbo].[GLOBAL_LanguageResource_Update]
(
 @ResourceKey nvarchar(200),  @DefaultValue nvarchar(200),  @CustomValue nvarchar(200) = null
,  @Type int,  @LanguageId int
)
AS


    /** The main update statement of the main table **/
  UPDATE dbo.[GLOBAL_Resource]
    SET
      DefaultValue = @DefaultValue
      , CustomValue = @CustomValue
      , Type = @Type
    WHERE
      ResourceKey=@ResourceKey AND LanguageId = @LanguageId

  /** Error handling **/
    DECLARE @ERROR INT
    DECLARE @ROWCOUNT INT

    SELECT @ERROR = @@ERROR, @ROWCOUNT = @@ROWCOUNT
  
  IF @ERROR <> 0
    RETURN

  IF @ROWCOUNT = 0
  BEGIN
    RAISERROR(50001, 16, 1)
    RETURN
  END
    
    /** Output Parameters **/
"
}));
      #endregion

      #region [DEV] 1.3.1.0 - Remove the language resource tables and procedures

    // Runs as one script that drops, when present, each procedure that the earlier steps create,
    // then both tables. `GLOBAL_Resource` goes before `GLOBAL_Language`, since dropping the
    // referenced table first would fail while the foreign key exists. Every drop is guarded by an
    // existence check, so the step does not fail when some objects were never created. Dropping
    // the tables removes all resource and language rows.
    updates.Add(new DBUpdate("1.3.1.0", new string[]{
@"IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_Language_CacheRetrieve]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_CacheRetrieve]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_Language_CacheUpdate]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_CacheUpdate]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_Language_Create]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_Create]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_Language_Delete]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_Delete]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_Language_EditableListRetrieveAll]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_EditableListRetrieveAll]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_Language_Retrieve]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_Retrieve]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_Language_Update]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_Language_Update]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_EditableListRetrieveAll]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_EditableListRetrieveAll]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_Create]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)

drop procedure dbo.[GLOBAL_LanguageResource_Create]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_Delete]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_Delete]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_ListGetTotalCount]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_ListGetTotalCount]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_ListRetrieveAll]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_ListRetrieveAll]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_ListRetrievePage]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_ListRetrievePage]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_Retrieve]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_Retrieve]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[GLOBAL_LanguageResource_Update]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[GLOBAL_LanguageResource_Update]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[IMPORT_LanguageResourceFetchMapping]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[IMPORT_LanguageResourceFetchMapping]

IF EXISTS (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[IMPORT_LanguageResourceSaveMapping]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[IMPORT_LanguageResourceSaveMapping]

IF EXISTS ( SELECT * FROM sys.tables where name = 'GLOBAL_Resource' )
DROP TABLE dbo.GLOBAL_Resource

IF EXISTS ( SELECT * FROM sys.tables where name = 'GLOBAL_Language' )
DROP TABLE dbo.GLOBAL_Language
"
}));
            #endregion

      // Hands back the filled list; running the scripts and recording versions is left to the
      // caller.
      return updates;
    }
  }
}
