using System.Runtime.CompilerServices;

// 测试项目直接使用图层类(internal)
[assembly: InternalsVisibleTo("OnsiteClient.Tests")]
