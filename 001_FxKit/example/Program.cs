using FxKit;
using static FxKit.Prelude;

// ResultT: maps the Ok value of a Result that sits inside an Option.
Option<Result<int, string>> price = Some(Result<int, string>.Ok(20));
Console.WriteLine($"ResultT.MapT(x => x * 2) on {price}: {price.MapT(x => x * 2)}");

// ValidationT: gathers every invalid entry of a Validation inside an Option into one error.
var order = Some(Validation<int, string>.Invalid("no customer", "no items"));
Console.WriteLine($"ValidationT.ToResultT() on {order}: {order.ToResultT()}");

// IEnumerableT: keeps the present values of a sequence that a Task yields.
var pending = Task.FromResult<IEnumerable<Option<int>>>([Some(1), None, Some(3)]);
Console.WriteLine($"IEnumerableT.SomesT() on [Some(1), None, Some(3)]: [{string.Join(", ", await pending.SomesT())}]");
