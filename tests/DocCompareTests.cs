/*
 * Tests that parsing JSON into a BsonDocument and passing its elements through AllElementsType and
 * then RefineResult yields each field's BSON type name, with nested documents staying objects.
 * DocCompare builds its output in a static result, so each test calls ResetResult first.
 */
using MDC2019;
using MongoDB.Bson;
using Xunit;

namespace MDC2019.Tests
{
    // One class: DocCompare.result is static, and xunit runs classes in parallel.
    public class DocCompareTests
    {
        private static string Describe(string json)
        {
            return BsonDocument.Parse(json).Elements.AllElementsType().RefineResult();
        }

        [Theory]
        [InlineData("{\"name\":\"Ann\",\"address\":{\"zip\":12345},\"age\":30.5,\"tags\":[1]}",
            "{\"name\":\"String\",\"address\":{\"zip\":\"Int32\"},\"age\":\"Double\",\"tags\":\"Array\"}")]
        [InlineData("{\"a\":{\"b\":{\"c\":true}}}", "{\"a\":{\"b\":{\"c\":\"Boolean\"}}}")]
        [InlineData("{\"a\":{},\"b\":null}", "{\"a\":{},\"b\":\"Null\"}")]
        public void DescribesFieldTypesWithNestedDocuments(string json, string expected)
        {
            // Without this, output left by an earlier case would come before this one.
            DocCompare.ResetResult();
            Assert.Equal(expected, Describe(json));
        }

        [Fact]
        public void ResetResultStartsEachDocumentAfresh()
        {
            DocCompare.ResetResult();
            Describe("{\"x\":1}");
            // With no reset between calls, the earlier document's output still begins the string.
            Assert.StartsWith("{\"x\":\"Int32\"}", Describe("{}"));
            DocCompare.ResetResult();
            Assert.Equal("{}", Describe("{}"));
        }
    }
}
