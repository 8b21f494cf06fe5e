// TAC stand-in mod file: game type
$TAC::Version = "2009-01-10";
