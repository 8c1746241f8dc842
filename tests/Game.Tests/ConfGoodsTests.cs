using System.Collections.Generic;
using AldaRix.TelnoRel;
using Xunit;

namespace Game.Tests
{
    public class ConfGoodsTests : EngineTest
    {
        [Fact]
        public void TheGoodsTableIsReadFromConfigDbByIdAndByFieldAndAMissingIdGivesNoRow()
        {
            ConfFact.Register();

            // The rows of the goods Goods.flat holds, as conf_Goods holds them.
            ConfGoods first = ConfGoods.Get(1001);
            Assert.Equal(new object[] { 1001, "1001", 1, 80, 1 }, new object[] { first.ID, first.Title, first.GoodsQuality, first.Categoriy, first.GridNum });
            Assert.Empty(first.ItemButton);
            Assert.True(ConfGoods.GetConfig(1002, out ConfGoods second));
            Assert.Equal(99, second.GridNum);
            Assert.True(ConfGoods.GetConfig("Title", "1002", out ConfGoods byTitle));
            Assert.Equal(1002, byTitle.ID);
            Assert.True(ConfGoods.GetConfig("Categoriy", 80, out List<ConfGoods> category));
            Assert.Equal(new[] { 1001, 1002 }, category.ConvertAll(goods => goods.ID));

            // An id the table lacks gives no row, and is asked of the table once.
            Assert.False(ConfGoods.GetConfig(1003, out ConfGoods missing));
            Assert.Null(missing);
            Assert.True(ConfGoods.dic.ContainsKey(1003));
            Assert.Null(ConfGoods.Get(1003));
        }
    }
}
