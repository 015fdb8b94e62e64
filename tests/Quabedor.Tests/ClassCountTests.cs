using System.IO;
using System.Linq;
using Xunit;

namespace Quabedor.Tests
{
	public class ClassCountTests
	{
		/// <summary>
		/// FirstCommitClasses.txt lists the first commit's classes that the program's assembly
		/// holds; a class dropped from the build by mistake shows here.
		/// </summary>
		[Fact]
		public void TheProgramHoldsEveryFirstCommitClassItBuilt()
		{
			string list = Path.Combine(Path.GetDirectoryName(typeof(ClassCountTests).Assembly.Location), "FirstCommitClasses.txt");
			string[] expected = File.ReadAllLines(list).Where(l => l.Length > 0).ToArray();
			System.Reflection.Assembly program = typeof(Quabedor.Application).Assembly;
			Assert.Empty(expected.Where(name => program.GetType(name) == null));
			Assert.True(expected.Length > 1000);
		}
	}
}
