/*
 * Initializes Encore.DI from App.config and prints the object defined as text.
 */
#:project ../src/Encore.csproj
#:property AppConfig=App.config
using Encore.DI;

DIContext.Initialize();
Console.WriteLine(DIContext.GetObject("text", new object[] { "Hello from Encore.DI" }));
