using System;
using System.Collections.Generic;
using System.Linq;
using CncModels.Dto.Brand;
using CncModels.Dto.CollectAddress;
using CncModels.Entity;
using Xunit;

namespace CncService.Tests;

public class BrandServiceTests : ServiceTests
{
    [Fact]
    public void Brand_CreateUpdateToggle_CopyWithMappings_Delete()
    {
        var id = BrandService.Create(new CreateBrandRequest { BrandName = "Fanuc", DeviceField = "device", TagsPath = "data.tags" });
        BrandMappings.BatchCreate(id, new List<BrandFieldMapping>
        {
            new BrandFieldMapping { StandardField = "Field1", FieldName = "spindle", MatchBy = "name", DataType = "int", IsRequired = 1, CreatedAt = DateTime.Now }
        });
        Assert.True(BrandService.Update(id, new UpdateBrandRequest { BrandName = "Fanuc 0i" }));
        Assert.True(BrandService.ToggleEnabled(id));

        var copy = BrandService.GetById(BrandService.Copy(id));
        Assert.Equal(("Fanuc 0i_Copy", "device", "data.tags", false), (copy.BrandName, copy.DeviceField, copy.TagsPath, copy.IsEnabled));
        var mapping = Assert.Single(copy.Mappings);
        Assert.Equal(("Field1", "spindle", "name", "int", 1), (mapping.StandardField, mapping.FieldName, mapping.MatchBy, mapping.DataType, mapping.IsRequired));
        Assert.Equal(new[] { 1, 1 }, BrandService.GetList().Select(b => b.FieldCount));

        Assert.True(BrandService.Delete(id));
        Assert.Empty(BrandMappings.GetByBrandId(id));
        Assert.Equal(copy.Id, Assert.Single(BrandService.GetList()).Id);
        Assert.Equal(16, BrandService.GetStandardFields().Select(f => f.StandardField).Distinct().Count());
    }

    [Fact]
    public void Brand_RefusesTakenName_KeepsBrandInUse_AndUnknownId()
    {
        var id = NewBrand("Fanuc");
        AddressService.Create(new CreateCollectAddressRequest { Name = "A1", BrandId = id });
        AssertCode(40003, () => NewBrand("FANUC"));
        Assert.False(BrandService.Delete(id));
        AssertCode(40002, () => BrandService.GetById(id + 1000));
    }
}
