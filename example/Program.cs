/*
 * Builds a slot area from the command line and prints its count, items, limit kind, limit and
 * whether it has a limit. The first argument is the count and the second is the limit text. Every
 * later argument is an item key, and each key gets an equal probability, so three keys get 1/3
 * each.
 */
using Obravel.Probability.Common.Types;
using System;
using System.Collections.Generic;
using System.Linq;

// Usage: dotnet run --project example -- COUNT LIMIT ID,VALUE...
KeyValuePair<BaseItemIdLevel, double>[] items = args.Skip(2)
    .Select(key => new KeyValuePair<BaseItemIdLevel, double>(new BaseItemIdLevel(key), 1.0 / (args.Length - 2)))
    .ToArray();
SlotArea area = new SlotArea(Int32.Parse(args[0]), items, args[1]);

Console.WriteLine("Count: {0}", area.Count);
foreach (var item in area.ProbabilityItems)
    Console.WriteLine("Item {0}: probability {1}", item.Key, item.Value);
// A null limit means that the limit text matched no kind.
Console.WriteLine("Limit kind: {0}", area.DropSlotLimit == null ? "none matched" : area.DropSlotLimit.GetType().Name);
Console.WriteLine("Limit: {0}", area.DropSlotLimit?.Limit?.ToString() ?? "none");
Console.WriteLine("HasLimit: {0}", area.HasLimit);
