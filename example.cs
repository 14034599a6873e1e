#:project src
using MDC2019;
using MongoDB.Bson;

// Prints the field types of each JSON document given on the command line.
foreach (var json in args)
{
    DocCompare.ResetResult();
    Console.WriteLine(BsonDocument.Parse(json).Elements.AllElementsType().RefineResult());
}
