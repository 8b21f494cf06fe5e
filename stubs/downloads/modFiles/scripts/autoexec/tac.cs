// TAC stand-in mod file: autoexec
exec("scripts/TACGame.cs");
