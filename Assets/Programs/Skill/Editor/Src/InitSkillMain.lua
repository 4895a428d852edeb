-- The skill editor's Lua entry, run by D2GameStateSkillEditor on entering the "SkillEditor" state
-- (plainest form: no editor logic). SkillEditor:OnFrame(frame, ...) is the frame function of the
-- editor's local battle, which the state's Tick drives through D2BattleMain.
SkillEditor = { frame = 0 }

function SkillEditor:OnFrame(frame, ...)
    self.frame = frame
end

print("InitSkillMain.lua: SkillEditor ready")
